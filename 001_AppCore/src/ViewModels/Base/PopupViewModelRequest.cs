using System;
using MvvmCross.Core.ViewModels;

namespace AppCore.ViewModels.Base
{
    /// <summary>
    /// A request to show a view model as a popup over the current screen.
    /// </summary>
    public class PopupViewModelRequest : MvxViewModelRequest
    {
        public PopupViewModelRequest(Type viewModelType, object parameterValuesObject = null) : base(viewModelType, parameterValuesObject)
        {
        }
    }
}
