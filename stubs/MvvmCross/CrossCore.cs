// MvvmCross replacement (stand-in for outside code that no registry here serves): the CrossCore
// IoC container with constructor injection, tracing, plugin loading and value converters, with
// only the members that gardaRel calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Cirrious.CrossCore.Platform;

namespace Cirrious.CrossCore
{
    /// <summary>
    /// The static IoC entry point: singletons, types built on each resolve, and tracing.
    /// </summary>
    public static class Mvx
    {
        private static readonly Dictionary<Type, Func<object>> _registry = new Dictionary<Type, Func<object>>();

        public static IMvxTrace TraceOutput { get; set; }

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
        {
            lock (_registry) { _registry[typeof(TInterface)] = () => instance; }
        }

        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            lock (_registry) { _registry[typeof(TInterface)] = () => IocConstruct(typeof(TType)); }
        }

        public static T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        public static object Resolve(Type type)
        {
            Func<object> factory;
            lock (_registry)
            {
                if (!_registry.TryGetValue(type, out factory))
                {
                    throw new InvalidOperationException("Nothing is registered for " + type.FullName);
                }
            }
            return factory();
        }

        /// <summary>
        /// Builds a type through its widest public constructor, resolving each parameter.
        /// </summary>
        public static object IocConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var arguments = constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
            return constructor.Invoke(arguments);
        }

        /// <summary>
        /// Forgets every registration, as a fresh process start would.
        /// </summary>
        public static void ClearAll()
        {
            lock (_registry) { _registry.Clear(); }
        }

        public static void Trace(MvxTraceLevel level, string message, params object[] args)
        {
            var text = args.Length > 0 ? string.Format(message, args) : message;
            if (TraceOutput != null)
            {
                TraceOutput.Trace(level, "mvx", text);
            }
            else
            {
                Console.Error.WriteLine("{0}: {1}", level, text);
            }
        }
    }
}

namespace Cirrious.CrossCore.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, string message);
    }
}

namespace Cirrious.CrossCore.Plugins
{
    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    public interface IMvxPluginManager
    {
        void EnsurePluginLoaded<TLoader>() where TLoader : IMvxPluginLoader;
    }

    /// <summary>
    /// Loads each plugin once through its PluginLoader's static Instance.
    /// </summary>
    public class MvxPluginManager : IMvxPluginManager
    {
        private readonly HashSet<Type> _loaded = new HashSet<Type>();

        public void EnsurePluginLoaded<TLoader>() where TLoader : IMvxPluginLoader
        {
            EnsurePluginLoaded(typeof(TLoader));
        }

        public void EnsurePluginLoaded(Type loaderType)
        {
            if (!_loaded.Add(loaderType))
            {
                return;
            }
            var instance = (IMvxPluginLoader)loaderType.GetField("Instance").GetValue(null);
            instance.EnsureLoaded();
        }
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }

    /// <summary>
    /// A bootstrap action found in the app's assembly makes the setup load its plugin.
    /// </summary>
    public class MvxPluginBootstrapAction<TLoader> : IMvxBootstrapAction where TLoader : IMvxPluginLoader
    {
        public virtual void Run()
        {
            Mvx.Resolve<IMvxPluginManager>().EnsurePluginLoaded<TLoader>();
        }
    }
}

namespace Cirrious.CrossCore.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    /// <summary>
    /// Typed converter base; ConvertBack is only supported where a converter overrides it.
    /// </summary>
    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        object IMvxValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value == null ? default(TFrom) : (TFrom)value, targetType, parameter, culture);
        }

        object IMvxValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertBack(value == null ? default(TTo) : (TTo)value, targetType, parameter, culture);
        }
    }
}
