// Stand-in for MvvmCross binding contexts and fluent binding sets (MvvmCross.Binding.BindingContext).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MvvmCross.Binding.Bindings;

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        void RegisterBinding(object target, IMvxUpdateableBinding binding);
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    // Holds the bindings of a view (or view holder); a new DataContext is pushed into every binding.
    public class MvxBindingContext : IMvxBindingContext
    {
        readonly List<(object Target, IMvxUpdateableBinding Binding)> _bindings = new List<(object, IMvxUpdateableBinding)>();
        object _dataContext;

        public MvxBindingContext(object dataContext = null)
        {
            _dataContext = dataContext;
        }

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                if (ReferenceEquals(_dataContext, value)) return;
                _dataContext = value;
                foreach (var b in _bindings.ToList()) b.Binding.DataContext = value;
                DataContextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void RegisterBinding(object target, IMvxUpdateableBinding binding)
        {
            _bindings.Add((target, binding));
            binding.DataContext = _dataContext;
        }

        // Creates and registers the bindings an "MvxBind" text describes on the target.
        public void Bind(object target, string bindingText)
        {
            foreach (var description in MvxBindingDescriptionParser.Parse(bindingText))
                RegisterBinding(target, new MvxFullBinding(target, description));
        }

        public void ClearAllBindings()
        {
            foreach (var b in _bindings) b.Binding.Dispose();
            _bindings.Clear();
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource> where TOwningTarget : class, IMvxBindingContextOwner
    {
        readonly TOwningTarget _owner;

        public MvxFluentBindingDescriptionSet(TOwningTarget owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// In MvvmCross the set keeps every description it creates and applies them all in its own
        /// Apply; this stub keeps none and has no Apply, so each description must call Apply
        /// itself.
        /// </summary>
        public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget) where TChildTarget : class
        {
            var description = new MvxFluentBindingDescription<TChildTarget, TSource>(_owner, childTarget);
            return description;
        }
    }

    public interface IMvxApplicable
    {
    }

    public class MvxFluentBindingDescription<TTarget, TSource> : IMvxApplicable where TTarget : class
    {
        readonly IMvxBindingContextOwner _owner;
        readonly TTarget _target;
        readonly MvxBindingDescription _description = new MvxBindingDescription();
        bool _applied;

        public MvxFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target)
        {
            _owner = owner;
            _target = target;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName)
        {
            _description.TargetName = targetPropertyName;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty) => For(Path(targetProperty));

        public MvxFluentBindingDescription<TTarget, TSource> To(string sourcePath)
        {
            _description.SourcePath = sourcePath;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty) => To(Path(sourceProperty));

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null)
        {
            _description.ConverterName = converterName;
            _description.ConverterParameter = converterParameter;
            return this;
        }

        public void Apply()
        {
            if (_applied) return;
            _applied = true;
            _owner.BindingContext.RegisterBinding(_target, new MvxFullBinding(_target, _description));
        }

        // "x => x.A.B" gives "A.B"; "x => x" gives "".
        static string Path(LambdaExpression expression)
        {
            var names = new Stack<string>();
            var e = expression.Body;
            while (true)
            {
                if (e is UnaryExpression u && (u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked)) e = u.Operand;
                else if (e is MemberExpression m) { names.Push(m.Member.Name); e = m.Expression; }
                else break;
            }
            if (!(e is ParameterExpression)) throw new ArgumentException("Not a property path: " + expression);
            return string.Join(".", names);
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwningTarget, TSource> CreateBindingSet<TOwningTarget, TSource>(this TOwningTarget owner)
            where TOwningTarget : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TOwningTarget, TSource>(owner);
    }
}
