// Stand-in for MvvmCross value converters and their by-name registry (MvvmCross.Platform.Converters).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace MvvmCross.Platform.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter : IMvxValueConverter
    {
        /// <summary>
        /// Both defaults hand the value back unchanged in this stub, where MvvmCross's
        /// MvxValueConverter returns MvxBindingConstant.UnsetValue.
        /// </summary>
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value;
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }

    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        /// <summary>
        /// A value of another type becomes default(TFrom) in this stub and still reaches the typed
        /// Convert, as ConvertBack does with TTo; MvvmCross casts the value instead and returns
        /// MvxBindingConstant.UnsetValue when the cast or the conversion throws.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => Convert(value is TFrom from ? from : default(TFrom), targetType, parameter, culture);

        /// <summary>
        /// An unoverridden direction throws NotSupportedException out to the caller in this stub;
        /// in MvvmCross the public Convert catches the NotImplementedException it throws and
        /// returns UnsetValue.
        /// </summary>
        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException(GetType().Name + " does not convert");

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => ConvertBack(value is TTo to ? to : default(TTo), targetType, parameter, culture);

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException(GetType().Name + " does not convert back");
    }

    public interface IMvxValueConverterRegistry
    {
        void AddOrOverwrite(string name, IMvxValueConverter converter);
        IMvxValueConverter Find(string name);
    }

    public class MvxValueConverterRegistry : IMvxValueConverterRegistry
    {
        readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public void AddOrOverwrite(string name, IMvxValueConverter converter) => _converters[name] = converter;

        public IMvxValueConverter Find(string name)
            => name != null && _converters.TryGetValue(name, out var c) ? c : null;

        // "XyzValueConverter" and "XyzConverter" are registered as "Xyz".
        public static string NameFor(Type type)
        {
            var name = type.Name;
            var tick = name.IndexOf('`');
            if (tick >= 0) name = name.Substring(0, tick);
            foreach (var suffix in new[] { "ValueConverter", "Converter" })
                if (name.EndsWith(suffix) && name.Length > suffix.Length) return name.Substring(0, name.Length - suffix.Length);
            return name;
        }

        public void Add(IMvxValueConverter converter) => AddOrOverwrite(NameFor(converter.GetType()), converter);

        // Registers every concrete, non-generic converter of the assembly whose constructor resolves through IoC.
        public void Fill(Assembly assembly)
        {
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = Array.FindAll(e.Types, t => t != null); }
            foreach (var type in types)
            {
                if (type.IsAbstract || type.ContainsGenericParameters || !typeof(IMvxValueConverter).IsAssignableFrom(type)) continue;
                try { Add((IMvxValueConverter)Mvx.IocConstruct(type)); }
                catch (Exception e) { System.Diagnostics.Trace.WriteLine($"Value converter {type.Name} not registered: {e.Message}"); }
            }
        }
    }
}
