using System;
using System.Windows.Input;
using AppCore.Data.Repositories;
using OloApiClient.Entities;

namespace AppCore.Configuration
{
    /// <summary>
    /// Menu entry whose texts and visibility are read from delegates each time, and whose
    /// selection runs a view model's command.
    /// </summary>
    public class ViewModelCommandMenuItem : IMenuItem
    {
        private readonly Func<string> _text;
        private readonly Func<string> _detailText;
        private readonly Func<bool> _isVisible;

        public ViewModelCommandMenuItem(Func<object> data, Func<string> text, Func<string> detailText, string iconPath, Func<bool> isVisible, ICommand command)
        {
            _text = text;
            _detailText = detailText;
            IconPath = iconPath;
            _isVisible = isVisible;
            Command = command;
        }

        public string Text => _text?.Invoke();
        public string DetailText => _detailText?.Invoke();
        public string IconPath { get; }
        public ICommand Command { get; }

        public bool IsVisible(User user, IKeyValueStore keyValueStore)
        {
            return _isVisible == null || _isVisible();
        }
    }
}
