// Stand-in for MvvmCross binding targets and their registry (MvvmCross.Binding.Bindings.Target).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Platform.Core;

namespace MvvmCross.Binding.Bindings.Target
{
    public class MvxTargetChangedEventArgs : EventArgs
    {
        public MvxTargetChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public interface IMvxTargetBinding : IDisposable
    {
        Type TargetType { get; }
        MvxBindingMode DefaultMode { get; }
        void SetValue(object value);
        void SubscribeToEvents();
        event EventHandler<MvxTargetChangedEventArgs> ValueChanged;
    }

    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        protected MvxTargetBinding(object target)
        {
            Target = target;
        }

        public object Target { get; private set; }
        public abstract Type TargetType { get; }
        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
        public event EventHandler<MvxTargetChangedEventArgs> ValueChanged;

        /// <summary>
        /// SetValue here has an empty body, so a binding that does not override it drops every
        /// value; in MvvmCross it is abstract, so each target binding has to supply it.
        /// </summary>
        public virtual void SetValue(object value)
        {
        }

        public virtual void SubscribeToEvents()
        {
        }

        protected void FireValueChanged(object newValue) => ValueChanged?.Invoke(this, new MvxTargetChangedEventArgs(newValue));

        public void Dispose()
        {
            Dispose(true);
            Target = null;
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }

    // Sets the value on the UI thread; while it is being set, change notices from the target are ignored.
    public abstract class MvxConvertingTargetBinding : MvxTargetBinding
    {
        bool _isUpdatingTarget;

        protected MvxConvertingTargetBinding(object target) : base(target)
        {
        }

        public override void SetValue(object value)
        {
            MvxMainThread.Run(() =>
            {
                var target = Target;
                if (target == null) return;
                _isUpdatingTarget = true;
                try { SetValueImpl(target, value); }
                finally { _isUpdatingTarget = false; }
            });
        }

        protected virtual void SetValueImpl(object target, object value)
        {
        }

        protected void FireValueChangedFromTarget(object newValue)
        {
            if (!_isUpdatingTarget) FireValueChanged(newValue);
        }
    }

    // Sets a public property (or calls a one-argument SetX method); two-way when the target has an XChanged/XChange event.
    public class MvxReflectionTargetBinding : MvxConvertingTargetBinding
    {
        readonly PropertyInfo _property;
        readonly MethodInfo[] _setters;
        readonly EventInfo _changed;
        Delegate _handler;

        MvxReflectionTargetBinding(object target, PropertyInfo property, MethodInfo[] setters, EventInfo changed) : base(target)
        {
            _property = property;
            _setters = setters;
            _changed = changed;
        }

        public override Type TargetType => _property?.PropertyType ?? _setters[0].GetParameters()[0].ParameterType;
        public override MvxBindingMode DefaultMode => _changed != null && _property?.CanRead == true ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay;

        public static IMvxTargetBinding TryCreate(object target, string name)
        {
            var type = target.GetType();
            var property = MvxReflection.FindProperty(type, name);
            if (property != null && property.CanWrite)
                return new MvxReflectionTargetBinding(target, property, null, MvxReflection.FindEvent(type, name + "Changed") ?? MvxReflection.FindEvent(type, name + "Change"));
            var setters = type.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Set" + name && m.GetParameters().Length == 1).ToArray();
            if (setters.Length > 0) return new MvxReflectionTargetBinding(target, null, setters, null);
            var ev = MvxReflection.FindEvent(type, name);
            if (ev != null) return new MvxEventCommandTargetBinding(target, ev);
            return null;
        }

        public override void SubscribeToEvents()
        {
            if (_changed == null || _property?.CanRead != true || Target == null) return;
            _handler = MvxReflection.CreateHandler(_changed.EventHandlerType, _ => FireValueChangedFromTarget(_property.GetValue(Target)));
            _changed.AddEventHandler(Target, _handler);
        }

        protected override void SetValueImpl(object target, object value)
        {
            if (_property != null)
            {
                var coerced = MvxReflection.Coerce(value, _property.PropertyType);
                if (_property.CanRead && Equals(_property.GetValue(target), coerced)) return;
                _property.SetValue(target, coerced);
            }
            else
            {
                // The overload taking the value's type, else the first one.
                var setter = _setters.FirstOrDefault(m => value != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value)) ?? _setters[0];
                setter.Invoke(target, new[] { MvxReflection.Coerce(value, setter.GetParameters()[0].ParameterType) });
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (_handler != null && Target != null) _changed.RemoveEventHandler(Target, _handler);
            _handler = null;
        }
    }

    // A one-way target that hands the value to a setter action.
    public class MvxSetterTargetBinding<TTarget, TValue> : MvxConvertingTargetBinding where TTarget : class
    {
        readonly Action<TTarget, TValue> _set;

        public MvxSetterTargetBinding(TTarget target, Action<TTarget, TValue> set) : base(target)
        {
            _set = set;
        }

        public override Type TargetType => typeof(TValue);

        protected override void SetValueImpl(object target, object value) => _set((TTarget)target, (TValue)MvxReflection.Coerce(value, typeof(TValue)));
    }

    // Binds an ICommand to an event of the target: the event executes the command when it can execute.
    public class MvxEventCommandTargetBinding : MvxTargetBinding
    {
        readonly EventInfo _event;
        readonly Delegate _handler;
        ICommand _command;

        public MvxEventCommandTargetBinding(object target, EventInfo targetEvent) : base(target)
        {
            _event = targetEvent;
            _handler = MvxReflection.CreateHandler(targetEvent.EventHandlerType, _ => Fire());
            _event.AddEventHandler(target, _handler);
        }

        public override Type TargetType => typeof(ICommand);

        public object CommandParameter { get; set; }

        public override void SetValue(object value) => _command = value as ICommand;

        void Fire()
        {
            var command = _command;
            if (command != null && command.CanExecute(CommandParameter)) command.Execute(CommandParameter);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (Target != null) _event.RemoveEventHandler(Target, _handler);
        }
    }

    public static class MvxReflection
    {
        // The most derived public property of that name (a "new" property hides the base one).
        public static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null) return p;
            }
            return null;
        }

        public static EventInfo FindEvent(Type type, string name) => type.GetEvent(name, BindingFlags.Public | BindingFlags.Instance);

        // A delegate of any event type whose call hands its last argument to the action.
        public static Delegate CreateHandler(Type delegateType, Action<object> action)
        {
            var invoke = delegateType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression arg = parameters.Length == 0 ? Expression.Constant(null) : Expression.Convert(parameters[parameters.Length - 1], typeof(object));
            Expression body = Expression.Invoke(Expression.Constant(action), arg);
            if (invoke.ReturnType != typeof(void)) body = Expression.Block(body, Expression.Default(invoke.ReturnType));
            return Expression.Lambda(delegateType, body, parameters).Compile();
        }

        public static object Coerce(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(string)) return value.ToString();
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsEnum)
                return value is string s ? Enum.Parse(t, s, true) : value is Enum e ? Enum.Parse(t, e.ToString(), true) : Enum.ToObject(t, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(t)) return Convert.ChangeType(value, t);
            return value;
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterFactory(Type targetType, string targetName, Func<object, IMvxTargetBinding> factory);
        bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding);
    }

    // Factories by (target type, name); the closest base type of the target wins, else reflection on the target.
    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        readonly Dictionary<(Type, string), Func<object, IMvxTargetBinding>> _factories = new Dictionary<(Type, string), Func<object, IMvxTargetBinding>>();

        public void RegisterFactory(Type targetType, string targetName, Func<object, IMvxTargetBinding> factory)
            => _factories[(targetType, targetName)] = factory;

        public bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding)
        {
            binding = null;
            if (target == null) return false;
            for (var t = target.GetType(); t != null && binding == null; t = t.BaseType)
                if (_factories.TryGetValue((t, targetName), out var factory)) binding = factory(target);
            if (binding == null)
                foreach (var i in target.GetType().GetInterfaces())
                    if (_factories.TryGetValue((i, targetName), out var factory)) { binding = factory(target); break; }
            binding ??= MvxReflectionTargetBinding.TryCreate(target, targetName);
            return binding != null;
        }
    }

    public static class MvxTargetBindingFactoryRegistryExtensions
    {
        public static void RegisterCustomBindingFactory<TTarget>(this IMvxTargetBindingFactoryRegistry registry, string targetName, Func<TTarget, IMvxTargetBinding> factory) where TTarget : class
            => registry.RegisterFactory(typeof(TTarget), targetName, t => factory((TTarget)t));
    }
}
