/*
 * Shows a given list of menu items as a menu of its own, under a given title. Init copies both out
 * of the navigation parameters, then calls the base class's UpdateVisibleMenuItems. Because
 * _children is private, the base class can reach these items only through the AllMenuItems
 * override, which returns the stored list.
 */
using System.Collections.Generic;
using AppCore.Configuration;
using AppCore.Data.Repositories;
using AppCore.Logging;
using AppCore.Services;
using MvvmCross.Plugins.Messenger;

namespace AppCore.ViewModels
{
    /// <summary>
    /// The children of a SubMenuItem, shown as a menu of their own.
    /// </summary>
    public class SubMenuViewModel : MenuViewModelBase
    {
        /// <summary>
        /// Starts empty so that AllMenuItems is never null before Init runs.
        /// </summary>
        private IList<IMenuItem> _children = new List<IMenuItem>();

        public class NavigationParameters
        {
            public NavigationParameters(string title, IList<IMenuItem> children)
            {
                Title = title;
                Children = children;
            }

            public string Title { get; }
            public IList<IMenuItem> Children { get; }
        }

        public SubMenuViewModel(IMvxMessenger messenger, IBasketService basketService, IAppConfiguration configuration, IUserService userService, ILogger logger, IAnalyticsDispatcher analyticsEngine, IKeyValueStore keyValueStore)
            : base(messenger, basketService, configuration, userService, logger, analyticsEngine, keyValueStore)
        {
        }

        public string Title { get; private set; }

        public void Init(NavigationParameters parameters)
        {
            Title = parameters.Title;
            // A null list from the caller becomes an empty one, so AllMenuItems stays non-null
            // after Init too.
            _children = parameters.Children ?? new List<IMenuItem>();
            UpdateVisibleMenuItems();
        }

        protected override IEnumerable<IMenuItem> AllMenuItems => _children;
    }
}
