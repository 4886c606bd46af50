/*
 * Contract for resolving services by type or name and for building entities from an integer id.
 */
using System;
using Ninject;
using Ninject.Parameters;

namespace DalveRel.Common.DI
{
    public interface IFactory
    {
        T Resolve<T>();
        T Resolve<T>(string name);

	    T GetEntity<T>(int id);
        object GetEntity(Type type, int id);
    }
}
