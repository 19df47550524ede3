/*
 * Moves a highlight view behind whichever of three inline option buttons is selected. When a
 * selected IMenuOptionInline is bound, the target's parent is searched for the matching button and
 * for the highlight. The highlight is sized to the button minus half of each padding and placed at
 * the button's position. If the button has no height yet, or its height changed since the last
 * read, the highlight is hidden and placement is retried every 100 ms until two reads agree. Moves
 * between buttons animate with a bounds transition; a first placement does not.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Transitions;
using AppCore.Configuration;
using AppCore.ViewModels.Adapters;
using AppCoreUI.DroidResources;
using MvvmCross.Binding.Droid.Target;
using Android.Views;
using Android.Widget;
using static Android.Widget.FrameLayout;

namespace AppCoreUI.Droid
{
    public class InlineOptionSelectionHighlightBinding : MvxAndroidTargetBinding
    {
        /// <summary>
        /// Shared by all instances and filled by the first constructor call. It maps each selection
        /// to its button id in the parent layout.
        /// </summary>
        private static readonly Dictionary<InlineOptionSelection, int> Buttons = new Dictionary<InlineOptionSelection, int>();
        private const float PaddingDividend = 2f;

        public InlineOptionSelectionHighlightBinding(View target) : base(target)
        {
            if (Buttons.Count == 0)
            {
                Buttons.Add(InlineOptionSelection.First, Resource.Id.FirstInlineButton);
                Buttons.Add(InlineOptionSelection.Second, Resource.Id.SecondInlineButton);
                Buttons.Add(InlineOptionSelection.Third, Resource.Id.ThirdInlineButton);
            }
        }

        public override Type TargetType => typeof(View);

        protected override void SetValueImpl(object target, object value)
        {
            // Unselected options are ignored, so only the selected option's binding moves the
            // highlight.
            if (!(value is IMenuOptionInline option) 
                || target == null 
                || !option.IsSelected)
            {
                return;
            }

            var parent = (target as View).Parent as ViewGroup;
            
            // This height is the reference that SetHighlight compares the button's current height
            // against.
            var buttonHeight = parent.FindViewById(Buttons[option.InlineSelection]).Height;
            SetHighlight(option.InlineSelection, parent, buttonHeight);
        }

        private void SetHighlight(InlineOptionSelection selection, ViewGroup parent, int buttonHeight)
        {
            var highLight = parent.FindViewById(Resource.Id.InlineHighlight);
            // A zero-width highlight has not been placed yet. Hiding it keeps it out of the
            // transition check below, so it appears without animating.
            if (highLight.Width == 0)
            {
                highLight.Visibility = ViewStates.Invisible;
            }

            var button = parent.FindViewById(Buttons[selection]);

            // Example: a 200x80 button with padding 16 on each side gives a 184x64 highlight at
            // the button's left plus 8 and top plus 8.
            var paddingLeft = button.PaddingLeft / PaddingDividend;
            var paddingRight = button.PaddingRight / PaddingDividend;
            var paddingTop = button.PaddingTop / PaddingDividend;
            var paddingBottom = button.PaddingBottom / PaddingDividend;

            var insetWidth = (int)(button.Width - paddingLeft - paddingRight);
            var insetHeight = (int)(button.Height - paddingTop - paddingBottom);

            // Retries with the height just read. A later pass succeeds once the height is nonzero
            // and unchanged across the 100 ms wait.
            if (button.Height == 0 || button.Height != buttonHeight)
            {
                highLight.Visibility = ViewStates.Invisible;
                DelayBind(selection, parent, button.Height).ConfigureAwait(false);
                return;
            }
            
            if (highLight.Visibility == ViewStates.Visible)
            {
                var selectionChange = TransitionInflater.From(parent.Context).InflateTransition(Resource.Transition.ChangeBounds);
                selectionChange.AddTarget(highLight);
                TransitionManager.BeginDelayedTransition(parent, selectionChange);
            }

            // The cast requires FrameLayout params on the highlight. New params are created only
            // when it has none.
            var layoutParam = (LayoutParams)highLight.LayoutParameters ?? new LayoutParams(insetWidth, insetHeight);

            layoutParam.Width = insetWidth;
            layoutParam.Height = insetHeight;
            layoutParam.LeftMargin = (int)(button.Left + paddingLeft);
            layoutParam.TopMargin = (int)(button.Top + paddingTop);

            highLight.LayoutParameters = layoutParam;
            highLight.Visibility = ViewStates.Visible;
        }

        private async Task DelayBind(InlineOptionSelection selection, ViewGroup parent, int height)
        {
            // Resumes on the captured context, so the view work runs on the thread that started
            // it.
            await Task.Delay(100).ConfigureAwait(true);
            SetHighlight(selection, parent, height);
        }
    }
}
