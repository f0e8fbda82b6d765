// Stand-in for Microsoft.Practices.ServiceLocation (not served; CommonServiceLocator 2.0.5 has another
// namespace): ServiceLocator.Current.GetInstance<T>(), and a plain instance registry behind it.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.ServiceLocation
{
    public interface IServiceLocator
    {
        object GetInstance(Type serviceType);
        TService GetInstance<TService>();
    }

    public delegate IServiceLocator ServiceLocatorProvider();

    public static class ServiceLocator
    {
        private static ServiceLocatorProvider currentProvider;

        public static IServiceLocator Current
        {
            get { return currentProvider(); }
        }

        public static void SetLocatorProvider(ServiceLocatorProvider newProvider)
        {
            currentProvider = newProvider;
        }
    }

    /// <summary>Holds one instance per service type, as the program registers them at start.</summary>
    public class InstanceServiceLocator : IServiceLocator
    {
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public InstanceServiceLocator Register<TService>(TService instance)
        {
            instances[typeof(TService)] = instance;
            return this;
        }

        public object GetInstance(Type serviceType)
        {
            object instance;
            // An unregistered type throws InvalidOperationException, where locators built on the
            // library's ServiceLocatorImplBase throw ActivationException.
            if (!instances.TryGetValue(serviceType, out instance))
                throw new InvalidOperationException("No instance registered for " + serviceType.FullName);
            return instance;
        }

        public TService GetInstance<TService>()
        {
            return (TService)GetInstance(typeof(TService));
        }
    }
}
