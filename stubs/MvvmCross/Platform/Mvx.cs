// Stand-in for the MvvmCross IoC container and its static facade (MvvmCross.Platform.Mvx).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        static readonly object Gate = new object();
        static readonly Dictionary<Type, Func<object>> Registrations = new Dictionary<Type, Func<object>>();

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => RegisterSingleton(typeof(TInterface), instance);

        public static void RegisterSingleton(Type type, object instance)
        {
            lock (Gate) Registrations[type] = () => instance;
        }

        // Lazy singleton: the factory runs once, on first resolve.
        public static void RegisterSingleton<TInterface>(Func<TInterface> factory) where TInterface : class
        {
            var lazy = new Lazy<TInterface>(factory);
            lock (Gate) Registrations[typeof(TInterface)] = () => lazy.Value;
        }

        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => RegisterSingleton<TInterface>(() => (TInterface)IocConstruct(typeof(TType)));

        public static bool CanResolve<T>() where T : class => CanResolve(typeof(T));

        public static bool CanResolve(Type type)
        {
            // Unregistered concrete classes count as resolvable in this stub, so TryResolve builds
            // and returns them; MvvmCross's container reports only registered types.
            lock (Gate) if (Registrations.ContainsKey(type)) return true;
            return IsConstructible(type);
        }

        public static T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public static object Resolve(Type type)
        {
            Func<object> factory;
            lock (Gate) Registrations.TryGetValue(type, out factory);
            if (factory != null) return factory();
            // Building an unregistered class on demand happens only in this stub; MvvmCross's
            // Resolve throws MvxIoCResolveException for a type that is not registered, where this
            // stub throws InvalidOperationException only when the type also cannot be constructed.
            if (IsConstructible(type)) return IocConstruct(type);
            throw new InvalidOperationException($"Mvx: nothing is registered for {type.FullName}");
        }

        public static bool TryResolve<T>(out T resolved) where T : class
        {
            if (CanResolve(typeof(T))) { resolved = Resolve<T>(); return true; }
            resolved = null;
            return false;
        }

        public static T IocConstruct<T>() where T : class => (T)IocConstruct(typeof(T));

        // Constructor injection: the public constructor with the most parameters that all resolve.
        public static object IocConstruct(Type type)
        {
            var ctors = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length);
            foreach (var ctor in ctors)
            {
                var parameters = ctor.GetParameters();
                if (!parameters.All(p => CanResolveParameter(p.ParameterType, type))) continue;
                return ctor.Invoke(parameters.Select(p => Resolve(p.ParameterType)).ToArray());
            }
            var missing = type.GetConstructors().SelectMany(c => c.GetParameters())
                .Where(p => !CanResolveParameter(p.ParameterType, type)).Select(p => p.ParameterType.Name).Distinct();
            throw new InvalidOperationException($"Mvx: cannot construct {type.FullName}; unresolved: {string.Join(", ", missing)}");
        }

        static bool CanResolveParameter(Type type, Type constructing)
        {
            if (type == constructing) return false;
            lock (Gate) if (Registrations.ContainsKey(type)) return true;
            return IsConstructible(type) && type.GetConstructors().Any(c => c.GetParameters().All(p => CanResolveParameter(p.ParameterType, type)));
        }

        // Unregistered concrete classes with a public constructor are built on demand.
        static bool IsConstructible(Type type)
            => type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && type != typeof(string)
               && !typeof(Delegate).IsAssignableFrom(type) && type.GetConstructors().Length > 0;

        // Clears every registration (used when a host restarts the app in one process).
        public static void Reset()
        {
            lock (Gate) Registrations.Clear();
        }
    }
}
