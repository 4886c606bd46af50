// Stand-in for Ninject, which no registry here serves; Autofac does the work.
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Ninject.Parameters;

namespace Ninject
{
    public interface IKernel
    {
        IEnumerable<Binding> GetBindings(Type service);
        T Get<T>(params IParameter[] parameters);
        T Get<T>(string name, params IParameter[] parameters);
    }

    public class Binding
    {
        public Type Service, Implementation;
        public string Name;

        public Binding To<TImplementation>()
        {
            Implementation = typeof(TImplementation);
            return this;
        }

        public Binding Named(string name)
        {
            Name = name;
            return this;
        }
    }

    public class StandardKernel : IKernel
    {
        private readonly List<Binding> bindings = new();

        public Binding Bind<T>()
        {
            bindings.Add(new Binding { Service = typeof(T) });
            return bindings.Last();
        }

        public IEnumerable<Binding> GetBindings(Type service) => bindings.Where(binding => binding.Service == service);

        public T Get<T>(params IParameter[] parameters) => Get<T>(null, parameters);

        /// <summary>
        /// Ninject resolves an unbound concrete class by binding it to itself. This stub registers
        /// only the listed bindings, in a new Autofac container on each call, so Autofac throws for
        /// an unbound type.
        /// </summary>
        public T Get<T>(string name, params IParameter[] parameters)
        {
            var builder = new ContainerBuilder();
            foreach (var binding in bindings)
            {
                var registration = builder.RegisterType(binding.Implementation).As(binding.Service);
                if (binding.Name != null)
                {
                    registration.Named(binding.Name, binding.Service);
                }
            }
            var container = builder.Build();
            var named = parameters.Select(parameter => new NamedParameter(parameter.Name, parameter.Value));
            return name == null ? container.Resolve<T>(named) : container.ResolveNamed<T>(name, named);
        }
    }
}

namespace Ninject.Parameters
{
    public interface IParameter
    {
        string Name { get; }
        object Value { get; }
    }

    public record ConstructorArgument(string Name, object Value) : IParameter;
}
