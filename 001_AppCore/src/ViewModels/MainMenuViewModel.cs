/*
 * Builds the main menu: a login entry and a profile entry, of which only one is visible at a time
 * depending on whether CurrentUser is null, followed by the configured main menu items. It also
 * exposes a version label the view can show or hide through two commands.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using AppCore.Configuration;
using AppCore.Data.Repositories;
using AppCore.Logging;
using AppCore.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;

namespace AppCore.ViewModels
{
    using System;

    using AppCore.ViewModels.User;

    [ViewModels.Annotations.DoesNotRequireLoading]
    public class MainMenuViewModel : MenuViewModelBase
    {
        private readonly IEnumerable<IMenuItem> _allMenuItems;

        public MainMenuViewModel(IMvxMessenger messenger,
                                 IBasketService basketService,
                                 IAppConfiguration configuration,
                                 IUserService userService,
                                 ILogger logger,
                                 IAnalyticsDispatcher analyticsEngine,
                                 IKeyValueStore keyValueStore) : base(messenger, basketService, configuration, userService, logger, analyticsEngine, keyValueStore)
        {
            // The login item shows while no user is signed in; the profile item shows once one is
            // and is labelled with first and last name. Union appends the configured items and
            // drops any equal to an earlier one.
            var mainMenu = new List<IMenuItem>() {
                new ViewModelCommandMenuItem(
                    () => CurrentUser,
                    () => Language.GetText("Login_Title"),
                    () => null,
                    "mainmenu_user.png",
                    () =>CurrentUser == null, new MvxCommand(() =>
                    {
                        LogEvent("LoginView", "LoadedFromMainMenu");
                        // The login result callback does nothing here.
                        ShowLoginSubViewModel(loginResult => { });
                    })), 
                new ViewModelCommandMenuItem(
                    () => CurrentUser,
                    () => CurrentUser == null ? "" : string.Format("{0} {1}", CurrentUser.FirstName, CurrentUser.LastName),
                    () => Language.GetText("MainMenuViewModel_ProfileAndSettings"),
                    "mainmenu_user.png",
                    () =>CurrentUser != null, new MvxCommand(() => ShowViewModel<UserMenuViewModel>())) 
            }.Union(Configuration.MainMenuItems);

            _allMenuItems = mainMenu;
        }

        private bool _showsVersionInfo = false;

        public string VersionInfo
        {
            get
            {
                // For the OnDemand environment the second line shows the configured URL instead of
                // the environment name.
                var environment = Configuration.CurrentEnvironment == global::AppCore.Configuration.Environment.OnDemand ? Configuration.OnDemandUrl : Configuration.CurrentEnvironment.ToString();
                return Configuration.VersionLabel + "\n" + environment;
            }
        }

        public bool ShowsVersionInfo
        {
            get
            {
                return _showsVersionInfo;
            }
            private set
            {
                _showsVersionInfo = value;
                RaisePropertyChanged(() => ShowsVersionInfo);
            }
        }

        public ICommand ToggleShowsVersionInfoCommand
        {
            get
            {
                // A new command is built on each read, and each run flips the flag and raises a
                // change notification.
                return new MvxCommand(() => ShowsVersionInfo = !ShowsVersionInfo);
            }
        }

        public ICommand HideVersionInfoCommand
        {
            get
            {
                return new MvxCommand(() => ShowsVersionInfo = false);
            }
        }

        protected override IEnumerable<IMenuItem> AllMenuItems
        {
            get
            {
                return _allMenuItems;
            }
        }


    }
}
