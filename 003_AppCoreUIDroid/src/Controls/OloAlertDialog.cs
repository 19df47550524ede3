using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AppCoreUI.Droid.Dialogs;

namespace AppCoreUI.Droid.Controls
{
    /// <summary>
    /// Dialog laid out as title, message, optional list items, an optional custom view and a row
    /// of buttons. A button click, or an item's with its index, is only reported; the owner
    /// decides whether the dialog closes.
    /// </summary>
    public class OloAlertDialog : Dialog
    {
        private readonly Dictionary<int, Button> _buttons = new Dictionary<int, Button>();

        public OloAlertDialog(Context context, string title, string message, IList<string> items, View view, string positiveButton, string negativeButton, string neutralButton) : base(context)
        {
            var content = new LinearLayout(context) { Orientation = Orientation.Vertical };

            if (!string.IsNullOrEmpty(title))
            {
                TitleView = new TextView(context) { Text = title };
                content.AddView(TitleView);
            }

            if (!string.IsNullOrEmpty(message))
            {
                content.AddView(new TextView(context) { Text = message });
            }

            for (var index = 0; items != null && index < items.Count; index++)
            {
                var which = index;
                var item = new TextView(context) { Text = items[index] };
                item.Click += (sender, args) => ButtonClicked?.Invoke(this, which);
                content.AddView(item);
            }

            if (view != null)
            {
                content.AddView(view);
            }

            var buttonRow = new LinearLayout(context) { Orientation = Orientation.Horizontal };
            AddButton(buttonRow, DialogButtonConstants.Neutral, neutralButton);
            AddButton(buttonRow, DialogButtonConstants.Negative, negativeButton);
            AddButton(buttonRow, DialogButtonConstants.Positive, positiveButton);
            content.AddView(buttonRow);

            SetContentView(content);
        }

        /// <summary>
        /// The button constant of the clicked button, or the index of the clicked item.
        /// </summary>
        public event EventHandler<int> ButtonClicked;

        public TextView TitleView { get; }

        public Button GetButton(int whichButton) => _buttons.TryGetValue(whichButton, out var button) ? button : null;

        private void AddButton(LinearLayout buttonRow, int whichButton, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            var button = new Button(Context) { Text = text };
            button.Click += (sender, args) => ButtonClicked?.Invoke(this, whichButton);
            _buttons[whichButton] = button;
            buttonRow.AddView(button);
        }
    }
}
