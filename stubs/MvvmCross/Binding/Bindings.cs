// Stand-in for the MvvmCross binding engine (MvvmCross.Binding.Bindings): descriptions, the "MvxBind" parser,
// source paths observed through INotifyPropertyChanged, and the binding that joins a source path to a target.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;

namespace MvvmCross.Binding.Bindings
{
    public class MvxBindingDescription
    {
        public string TargetName { get; set; }
        public string SourcePath { get; set; }
        public string ConverterName { get; set; }
        public IMvxValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object FallbackValue { get; set; }
        public object CommandParameter { get; set; }
        public MvxBindingMode Mode { get; set; }
    }

    // Parses "Text Name, Converter=X, ConverterParameter=Y; Click SaveCommand" into descriptions.
    public static class MvxBindingDescriptionParser
    {
        public static IList<MvxBindingDescription> Parse(string text)
        {
            var result = new List<MvxBindingDescription>();
            foreach (var clause in Split(text, ';'))
            {
                var parts = Split(clause, ',');
                if (parts.Count == 0) continue;
                var head = parts[0].Trim();
                var space = head.IndexOfAny(new[] { ' ', '\t' });
                var description = new MvxBindingDescription
                {
                    TargetName = space < 0 ? head : head.Substring(0, space),
                    SourcePath = space < 0 ? "" : head.Substring(space + 1).Trim()
                };
                foreach (var option in parts.Skip(1))
                {
                    var eq = option.IndexOf('=');
                    if (eq < 0) continue;
                    var key = option.Substring(0, eq).Trim();
                    // Every option value stays a string here once quotes are removed; MvvmCross
                    // reads unquoted numbers and true/false as numeric and Boolean literals, so
                    // ConverterParameter=5 gives the string "5" here but a number there.
                    var value = Unquote(option.Substring(eq + 1).Trim());
                    switch (key)
                    {
                        case "Converter": description.ConverterName = value; break;
                        case "ConverterParameter": description.ConverterParameter = value; break;
                        case "FallbackValue": description.FallbackValue = value; break;
                        case "CommandParameter": description.CommandParameter = value; break;
                        case "Mode": description.Mode = (MvxBindingMode)Enum.Parse(typeof(MvxBindingMode), value, true); break;
                        // An unknown option throws here; MvvmCross's parser logs a parsing problem
                        // and gives no descriptions instead.
                        default: throw new FormatException($"Unknown binding option '{key}' in '{text}'");
                    }
                }
                result.Add(description);
            }
            return result;
        }

        static string Unquote(string s)
            => s.Length >= 2 && (s[0] == '\'' || s[0] == '"') && s[s.Length - 1] == s[0] ? s.Substring(1, s.Length - 2) : s;

        // Splits at the separator outside quotes; empty pieces are dropped.
        static List<string> Split(string text, char separator)
        {
            var pieces = new List<string>();
            var current = new StringBuilder();
            char quote = '\0';
            foreach (var c in text ?? "")
            {
                if (quote != '\0') { if (c == quote) quote = '\0'; }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == separator) { Flush(); continue; }
                current.Append(c);
            }
            Flush();
            return pieces;

            void Flush()
            {
                if (current.ToString().Trim().Length > 0) pieces.Add(current.ToString().Trim());
                current.Clear();
            }
        }
    }

    // A dotted property path ("Order.Restaurant.Name", "" or "." for the source itself) read from a source object;
    // every INotifyPropertyChanged object on the way is watched, and a change re-reads the path.
    public sealed class MvxSourcePath : IDisposable
    {
        readonly string[] _parts;
        readonly object _root;
        readonly Action _changed;
        readonly List<(INotifyPropertyChanged, PropertyChangedEventHandler)> _subscriptions = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();

        public MvxSourcePath(object root, string path, Action changed)
        {
            _root = root;
            // Paths are split at dots only, so an indexed step such as Items[0], which MvvmCross
            // supports, is passed to the lookup as one property name.
            _parts = string.IsNullOrWhiteSpace(path) || path.Trim() == "." ? new string[0] : path.Trim().Split('.');
            _changed = changed;
            Subscribe();
        }

        void Subscribe()
        {
            Unsubscribe();
            var current = _root;
            foreach (var part in _parts)
            {
                if (current == null) return;
                if (current is INotifyPropertyChanged npc)
                {
                    var name = part;
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name) { Subscribe(); _changed(); }
                    };
                    // This is a strong subscription, unlike MvvmCross, whose source bindings
                    // subscribe weakly; here the source keeps this path, and so the binding, alive
                    // until Dispose unsubscribes.
                    npc.PropertyChanged += handler;
                    _subscriptions.Add((npc, handler));
                }
                current = MvxReflection.FindProperty(current.GetType(), part)?.GetValue(current);
            }
        }

        void Unsubscribe()
        {
            foreach (var (npc, handler) in _subscriptions) npc.PropertyChanged -= handler;
            _subscriptions.Clear();
        }

        // False when the path cannot be followed (a null on the way or a missing property).
        public bool TryGetValue(out object value)
        {
            value = _root;
            foreach (var part in _parts)
            {
                var property = value == null ? null : MvxReflection.FindProperty(value.GetType(), part);
                if (property == null) { value = null; return false; }
                value = property.GetValue(value);
            }
            return _root != null;
        }

        public void SetValue(object value)
        {
            if (_parts.Length == 0) return;
            object holder = _root;
            foreach (var part in _parts.Take(_parts.Length - 1))
                holder = holder == null ? null : MvxReflection.FindProperty(holder.GetType(), part)?.GetValue(holder);
            var property = holder == null ? null : MvxReflection.FindProperty(holder.GetType(), _parts[_parts.Length - 1]);
            if (property == null || !property.CanWrite || property.SetMethod?.IsPublic != true) return;
            var coerced = MvxReflection.Coerce(value, property.PropertyType);
            if (!Equals(property.GetValue(holder), coerced)) property.SetValue(holder, coerced);
        }

        public void Dispose() => Unsubscribe();
    }

    public interface IMvxUpdateableBinding : IDisposable
    {
        object DataContext { get; set; }
    }

    // One binding: source path -> converter -> target (and back for two-way).
    public class MvxFullBinding : IMvxUpdateableBinding
    {
        readonly MvxBindingDescription _description;
        readonly IMvxTargetBinding _target;
        readonly IMvxValueConverter _converter;
        readonly MvxBindingMode _mode;
        MvxSourcePath _source;
        object _dataContext;

        public MvxFullBinding(object target, MvxBindingDescription description)
        {
            _description = description;
            var registry = Mvx.CanResolve<IMvxTargetBindingFactoryRegistry>() ? Mvx.Resolve<IMvxTargetBindingFactoryRegistry>() : new MvxTargetBindingFactoryRegistry();
            // A missing target property throws here; MvvmCross's MvxFullBinding logs that the
            // target binding could not be created and goes on without one.
            if (!registry.TryCreateBinding(target, description.TargetName, out _target))
                throw new InvalidOperationException($"No binding target '{description.TargetName}' on {target.GetType().Name}");
            if (_target is MvxEventCommandTargetBinding command) command.CommandParameter = description.CommandParameter;
            _converter = description.Converter ?? FindConverter(description.ConverterName);
            _mode = description.Mode == MvxBindingMode.Default ? _target.DefaultMode : description.Mode;
            if (_mode == MvxBindingMode.TwoWay || _mode == MvxBindingMode.OneWayToSource)
            {
                _target.ValueChanged += OnTargetChanged;
                _target.SubscribeToEvents();
            }
        }

        static IMvxValueConverter FindConverter(string name)
        {
            if (name == null) return null;
            var converter = Mvx.CanResolve<IMvxValueConverterRegistry>() ? Mvx.Resolve<IMvxValueConverterRegistry>().Find(name) : null;
            if (converter == null) Trace.WriteLine($"MvxBind: value converter '{name}' is not registered");
            return converter;
        }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                _source?.Dispose();
                // Source changes reach the target on whatever thread raised PropertyChanged;
                // MvvmCross's MvxFullBinding posts target updates to the main thread.
                _source = new MvxSourcePath(value, _description.SourcePath, () => { if (_mode != MvxBindingMode.OneTime) UpdateTarget(); });
                if (_mode != MvxBindingMode.OneWayToSource) UpdateTarget();
            }
        }

        void UpdateTarget()
        {
            if (_source == null || (_dataContext == null && _description.FallbackValue == null)) return;
            object value;
            if (!_source.TryGetValue(out var raw)) value = _description.FallbackValue;
            else value = _converter == null ? raw : _converter.Convert(raw, _target.TargetType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
            // The converter's result goes to the target as is; MvvmCross skips the update for
            // MvxBindingConstant.DoNothing and uses the fallback for UnsetValue.
            _target.SetValue(value);
        }

        void OnTargetChanged(object sender, MvxTargetChangedEventArgs e)
        {
            object value;
            try { value = _converter == null ? e.Value : _converter.ConvertBack(e.Value, typeof(object), _description.ConverterParameter, CultureInfo.CurrentUICulture); }
            catch (NotSupportedException) { return; }
            _source?.SetValue(value);
        }

        public void Dispose()
        {
            _source?.Dispose();
            _source = null;
            _target.ValueChanged -= OnTargetChanged;
            _target.Dispose();
        }
    }
}
