// Stand-in for MvvmCross view models, view-model requests and loading (MvvmCross.Core.ViewModels).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxNotifyPropertyChanged : INotifyPropertyChanged
    {
    }

    public abstract class MvxNotifyPropertyChanged : IMvxNotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        // When true (the default), notices go through the main-thread dispatcher when one is registered.
        public bool ShouldAlwaysRaiseInpcOnUserInterfaceThread { get; set; } = true;

        public void RaisePropertyChanged<T>(Expression<Func<T>> property) => RaisePropertyChanged(PropertyName(property));

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            => RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));

        public virtual void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            if (ShouldAlwaysRaiseInpcOnUserInterfaceThread) MvxMainThread.Run(() => PropertyChanged?.Invoke(this, args));
            else PropertyChanged?.Invoke(this, args);
        }

        static string PropertyName(LambdaExpression expression)
        {
            var body = expression.Body is UnaryExpression u ? u.Operand : expression.Body;
            return (body as MemberExpression)?.Member.Name ?? throw new ArgumentException("Not a property expression: " + expression);
        }
    }

    public interface IMvxViewModel
    {
        void Start();
    }

    public class MvxViewModelRequest
    {
        /// <summary>
        /// The parameter object is kept as it is here, unlike MvvmCross, whose request carries
        /// parameter values as a dictionary of strings, so Init sees the original objects and types
        /// in this stub.
        /// </summary>
        public MvxViewModelRequest(Type viewModelType, object parameterValuesObject = null)
        {
            ViewModelType = viewModelType;
            ParameterValuesObject = parameterValuesObject;
        }

        public Type ViewModelType { get; }

        // The object given to ShowViewModel, passed as it is to a one-parameter Init.
        public object ParameterValuesObject { get; }

        // The same parameters read as name -> value from the object's public properties.
        public IDictionary<string, object> ParameterValues
            => ParameterValuesObject == null ? new Dictionary<string, object>()
               : ParameterValuesObject is IDictionary<string, object> d ? d
               : ParameterValuesObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                   .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                   .ToDictionary(p => p.Name, p => p.GetValue(ParameterValuesObject));
    }

    // Receives the requests of ShowViewModel and hands them to the platform's presenter.
    public interface IMvxViewDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
    }

    public interface IMvxViewModelLoader
    {
        /// <summary>
        /// LoadViewModel takes no saved state in this stub, unlike the MvvmCross loader, which also
        /// receives a saved-state bundle and hands it to the view model before Start.
        /// </summary>
        IMvxViewModel LoadViewModel(MvxViewModelRequest request);
    }

    // Builds the view model through IoC, calls its Init (with the request's parameters) and then Start.
    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            CallInit(viewModel, request);
            viewModel.Start();
            return viewModel;
        }

        static void CallInit(object viewModel, MvxViewModelRequest request)
        {
            var inits = viewModel.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Init").ToList();
            var parameter = request.ParameterValuesObject;
            Dictionary<string, object> values = null;
            foreach (var init in inits.OrderByDescending(m => m.GetParameters().Length))
            {
                var ps = init.GetParameters();
                if (ps.Length == 0) { init.Invoke(viewModel, null); return; }
                if (parameter == null) continue;
                if (ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(parameter)) { init.Invoke(viewModel, new[] { parameter }); return; }
                values ??= new Dictionary<string, object>(request.ParameterValues, StringComparer.OrdinalIgnoreCase);
                if (ps.All(p => values.ContainsKey(p.Name) || p.HasDefaultValue))
                {
                    init.Invoke(viewModel, ps.Select(p => values.TryGetValue(p.Name, out var v) ? v : p.DefaultValue).ToArray());
                    return;
                }
            }
        }
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual void Start()
        {
        }

        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel
            => ShowViewModel(typeof(TViewModel), parameterValuesObject);

        protected bool ShowViewModel(Type viewModelType, object parameterValuesObject = null)
            => Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(viewModelType, parameterValuesObject));
    }
}
