/*
 * Shows views from MvvmCross view-model requests and exposes the current view model.
 */
using MvvmCross.Core.ViewModels;

namespace AppCore
{
    public interface IPresenter
    {
        IMvxViewModel CurrentViewModel { get; }

        void Show(MvxViewModelRequest request);
    }
}
