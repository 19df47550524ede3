using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AppCore;
using AppCore.Messaging.Messages;
using AppCore.ViewModels.Base;
using AppCoreUI.DroidResources;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Plugins.Messenger;

namespace AppCoreUI.Droid.Views
{
    /// <summary>
    /// Shows each requested view model's page in the app root. Popup requests, and every request
    /// made while a popup is open, go into one ModalContainerFragment laid over the pages.
    /// </summary>
    public class Presenter : IMvxAndroidViewPresenter, IPresenter
    {
        private const string ModalContainerTag = "ModalContainer";

        private static Dictionary<string, Type> _viewTypes;

        private readonly List<Fragment> _pages = new List<Fragment>();
        private readonly List<FragmentBase> _modalPages = new List<FragmentBase>();
        private FragmentManager _fragmentManager;
        private FragmentBase _rootFragment;
        private int _containerId;
        private ModalContainerFragment _modalContainer;
        private MvxSubscriptionToken _clearModalStackToken;

        public FragmentBase CurrentModalFragment => _modalPages.LastOrDefault();

        /// <summary>
        /// The top page, the root when nothing is stacked; null when the top is a platform page.
        /// </summary>
        public FragmentBase CurrentNonModalFragment => _pages.Count == 0 ? _rootFragment : _pages[_pages.Count - 1] as FragmentBase;

        public IMvxViewModel CurrentViewModel => ((MvxFragment)CurrentModalFragment ?? CurrentNonModalFragment)?.ViewModel;

        public IMvxViewModel RootViewModel => ((MvxFragment)_rootFragment)?.ViewModel;

        public void RegisterFragmentManager(FragmentManager fragmentManager, FragmentBase rootFragment, ViewGroup container)
        {
            _fragmentManager = fragmentManager;
            _rootFragment = rootFragment;
            _containerId = container.Id;
            _pages.Clear();
            _modalPages.Clear();
            _modalContainer = null;

            fragmentManager.BeginTransaction().Replace(_containerId, rootFragment, rootFragment.GetType().Name).Commit();

            if (_clearModalStackToken == null)
            {
                _clearModalStackToken = Mvx.Resolve<IMvxMessenger>().Subscribe<ClearModalStackMessage>(message => MvxMainThread.Run(CloseModal));
            }
        }

        public void Show(MvxViewModelRequest request)
        {
            var viewType = FindViewType(request.ViewModelType);
            if (viewType == null)
            {
                // No page in the app serves this view model: the request ends here, shown as it was asked.
                var asked = request.ViewModelType.Name + " " + string.Join(", ", request.ParameterValues.Select(p => $"{p.Key}={p.Value}"));
                MvxMainThread.Run(() => Toast.MakeText(Application.Context, asked.Trim(), ToastLength.Long).Show());
                return;
            }

            var viewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);

            var fragment = (FragmentBase)Activator.CreateInstance(viewType);
            ((MvxFragment)fragment).ViewModel = viewModel;

            MvxMainThread.Run(() =>
            {
                if (request is PopupViewModelRequest || _modalContainer != null)
                {
                    ShowModal(fragment, viewModel);
                }
                else
                {
                    ShowPage(fragment, viewType.Name);
                }
            });
        }

        void IPresenter.Show(MvxViewModelRequest request) => Show(request);

        /// <summary>
        /// Shows a page that has no view model of its own, such as the image flipper.
        /// </summary>
        public void ShowPlatformFragment(Fragment fragment, string tag)
        {
            CloseModal();
            ShowPage(fragment, tag);
        }

        /// <summary>
        /// Goes back one step: within the modal first, then through the pages. At the modal's
        /// first screen the modal closes only when closeModalAtRoot is set. False means nothing
        /// was popped, so the caller's default back applies.
        /// </summary>
        public bool NavigateBack(bool closeModalAtRoot)
        {
            if (_modalContainer != null)
            {
                if (_modalPages.Count > 1)
                {
                    _modalContainer.ChildFragmentManager.PopBackStack();
                    _modalPages.RemoveAt(_modalPages.Count - 1);
                    return true;
                }

                if (!closeModalAtRoot)
                {
                    return false;
                }

                CloseModal();
                return true;
            }

            if (_pages.Count == 0)
            {
                return false;
            }

            _fragmentManager.PopBackStack();
            _pages.RemoveAt(_pages.Count - 1);
            return true;
        }

        private void ShowPage(Fragment fragment, string tag)
        {
            _fragmentManager.BeginTransaction().Replace(_containerId, fragment, tag).AddToBackStack(tag).Commit();
            _pages.Add(fragment);
        }

        /// <summary>
        /// The container starts with the first popup; its view model serves the close command.
        /// </summary>
        private void ShowModal(FragmentBase fragment, IMvxViewModel viewModel)
        {
            if (_modalContainer == null)
            {
                _modalContainer = new ModalContainerFragment();
                ((MvxFragment)_modalContainer).ViewModel = viewModel;
                _fragmentManager.BeginTransaction().Add(_containerId, _modalContainer, ModalContainerTag).AddToBackStack(ModalContainerTag).Commit();
                _fragmentManager.ExecutePendingTransactions();
                Mvx.Resolve<IMvxMessenger>().Publish(new ModalViewChangedMessage(this, false, true));
            }

            _modalContainer.ChildFragmentManager.BeginTransaction().Replace(Resource.Id.ModalContentFrame, fragment, fragment.GetType().Name).AddToBackStack(null).Commit();
            _modalPages.Add(fragment);
        }

        private void CloseModal()
        {
            if (_modalContainer == null)
            {
                return;
            }

            _fragmentManager.PopBackStack(ModalContainerTag, FragmentManager.PopBackStackInclusive);
            _modalContainer = null;
            _modalPages.Clear();
            Mvx.Resolve<IMvxMessenger>().Publish(new ModalViewChangedMessage(this, false, false));
        }

        /// <summary>
        /// The page of "XyzViewModel" is the FragmentBase named "XyzView" or "XyzFragment"; a view
        /// model without one is shown by the page of its nearest base class that has one.
        /// </summary>
        private static Type FindViewType(Type viewModelType)
        {
            if (_viewTypes == null)
            {
                _viewTypes = new[] { typeof(FragmentBase).Assembly, System.Reflection.Assembly.GetEntryAssembly() }
                    .Where(assembly => assembly != null)
                    .Distinct()
                    .SelectMany(assembly => assembly.GetTypes())
                    .Where(type => typeof(FragmentBase).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                    .GroupBy(type => type.Name)
                    .ToDictionary(group => group.Key, group => group.First());
            }

            for (var type = viewModelType; type != null; type = type.BaseType)
            {
                if (!type.Name.EndsWith("ViewModel"))
                {
                    continue;
                }

                var stem = type.Name.Substring(0, type.Name.Length - "ViewModel".Length);
                if (_viewTypes.TryGetValue(stem + "View", out var viewType) || _viewTypes.TryGetValue(stem + "Fragment", out viewType))
                {
                    return viewType;
                }
            }

            return null;
        }
    }
}
