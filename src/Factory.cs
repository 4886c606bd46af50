/*
 * Holds one Ninject kernel in a static field shared by every instance and passes resolution on to
 * it. Initialize must be called first, or the constructor throws FactoryException. GetEntity
 * builds a type from an integer id, through the kernel when T has a binding and by reflection
 * otherwise.
 */
using System;
using Ninject;
using Ninject.Parameters;
using System.Linq;
using System.Security;

namespace DalveRel.Common.DI
{
    public class Factory : IFactory
    {
        private static IKernel localKernel = null;
        public Factory()
        {
            if (localKernel == null)
	        {
                throw new FactoryException();
	        }
        }

	    public T Resolve<T>()
	    {
            return localKernel.Get<T>(new IParameter[0]);
	    }

	    public T Resolve<T>(string name)
	    {
            return localKernel.Get<T>(name);
	    }

	    public static void Initialize(IKernel kernel)
        {
            localKernel = kernel;
        }

	    public T GetEntity<T>(int id)
	    {
			// See if there is a binding.
			if ( localKernel.GetBindings(typeof(T)).Count() > 0 )
			{
				return localKernel.Get<T>(new ConstructorArgument("id", id));
			}
			// Without a binding, T needs a public constructor that takes one int.
			return (T)Activator.CreateInstance(typeof(T), id);
	    }

        public object GetEntity(Type type, int id)
        {
            return Activator.CreateInstance(type, id);
        }

        public static IFactory GetFactory()
        {
            return localKernel.Get<IFactory>(new IParameter[0]);
        }
    }
}
