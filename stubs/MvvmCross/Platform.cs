// Stand-in for MvvmCross 5.x's container (MvvmCross.Platform, MvvmCross.Platform.IoC): singletons,
// lazy singletons and constructor injection, and the CreatableTypes() scan that App.Initialize runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => MvxSimpleIoCContainer.Instance.Register(typeof(TInterface), () => instance);

        public static TInterface Resolve<TInterface>() where TInterface : class
            => (TInterface)MvxSimpleIoCContainer.Instance.Resolve(typeof(TInterface));

        public static T IocConstruct<T>() => (T)MvxSimpleIoCContainer.Instance.IocConstruct(typeof(T));
    }
}

namespace MvvmCross.Platform.IoC
{
    public class MvxSimpleIoCContainer
    {
        public static MvxSimpleIoCContainer Instance { get; private set; } = new MvxSimpleIoCContainer();

        /// <summary>Starts an empty container, as a platform setup does once per run.</summary>
        public static void Initialize() => Instance = new MvxSimpleIoCContainer();

        private readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();

        public void Register(Type type, Func<object> resolver)
        {
            lock (_resolvers) _resolvers[type] = resolver;
        }

        public bool CanResolve(Type type)
        {
            lock (_resolvers) return _resolvers.ContainsKey(type);
        }

        public object Resolve(Type type)
        {
            Func<object> resolver;
            // An unregistered type throws InvalidOperationException in this stub, where MvvmCross
            // throws its own MvxIoCResolveException.
            lock (_resolvers)
                if (!_resolvers.TryGetValue(type, out resolver))
                    throw new InvalidOperationException($"Failed to resolve type {type.FullName}");
            return resolver();
        }

        /// <summary>
        /// Uses the public constructor with the most parameters that can all be resolved.
        /// </summary>
        public object IocConstruct(Type type)
        {
            var constructor = type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => CanResolve(p.ParameterType)))
                ?? throw new InvalidOperationException($"No constructor of {type.FullName} can be resolved");
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }

    public class ServiceTypeAndImplementationTypePair
    {
        public List<Type> ServiceTypes;
        public Type ImplementationType;
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
            => assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters
                                              && t.GetConstructors().Any());

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
            => types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));

        public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
            => types.Select(t => new ServiceTypeAndImplementationTypePair
            {
                ServiceTypes = t.GetInterfaces().ToList(),
                ImplementationType = t
            });

        /// <summary>
        /// One instance per implementation, built on first resolve and shared by all its interfaces.
        /// </summary>
        public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
        {
            var container = MvxSimpleIoCContainer.Instance;
            foreach (var pair in pairs)
            {
                var implementation = pair.ImplementationType;
                var instance = new Lazy<object>(() => container.IocConstruct(implementation));
                foreach (var serviceType in pair.ServiceTypes)
                    container.Register(serviceType, () => instance.Value);
            }
        }
    }
}
