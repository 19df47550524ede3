/*
 * Builds an accessibility content description for a view from what the view shows. For a ViewGroup
 * host it walks the group and its descendants depth-first and collects each visible part's
 * description, or a TextView's text or hint, joined with ", ". For a plain host that has no
 * description of its own, it uses that view alone. A non-empty result replaces the node's
 * description, and the optional decorator chain then adjusts the node further. Example: a group
 * described "Card" that holds a TextView "Burger", an empty TextView with hint "Qty" and a gone
 * view yields "Card, Burger, Qty".
 */
using System.Text;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;

namespace AppCoreUI.Droid.Accessibility
{
    public class ViewAccessibilityDelegate : View.AccessibilityDelegate
    {
        private IAccessibilityDecorator _decorator;

        public ViewAccessibilityDelegate(IAccessibilityDecorator decorator = null)
        {
            _decorator = decorator;
        }

        public override void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfo info)
        {
            base.OnInitializeAccessibilityNodeInfo(host, info);

            var description = new StringBuilder();
            var group = host as ViewGroup;

            // A group's description is always rebuilt from the group itself and its children. A
            // plain view is only filled in when it has no description, so an existing one is kept.
            if (group != null)
            {
                BuildContentDescription(group, description);
            }
            else if (string.IsNullOrWhiteSpace(info.ContentDescription))
            {
                GetContentDescription(host, description);
            }

            // An empty result leaves the description as the base call set it.
            if (description.Length != 0)
            {
                info.ContentDescription = description.ToString();
            }

            // The decorator runs last, so it works on the final description.
            if (_decorator != null)
            {
                _decorator.InitializeAccessibilityNodeInfo(host, info);
            }
        }

        private void BuildContentDescription(ViewGroup viewGroup, StringBuilder description)
        {
            // A group that is not shown, or whose descendants are hidden from accessibility,
            // contributes nothing, not even its own description.
            if (viewGroup.Visibility == ViewStates.Gone || viewGroup.Visibility == ViewStates.Invisible ||
                viewGroup.ImportantForAccessibility == ImportantForAccessibility.NoHideDescendants)
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(viewGroup.ContentDescription))
            {
                AppendText(description, viewGroup.ContentDescription);
            }

            var childCount = viewGroup.ChildCount;

            for (var i = 0; i < childCount; i++)
            {
                var view = viewGroup.GetChildAt(i);
                var subGroup = view as ViewGroup;

                // Nested groups recurse under the same rules, so visible descendants at any depth
                // are flattened into one string in child order.
                if (subGroup != null)
                {
                    BuildContentDescription(subGroup, description);
                }
                else
                {
                    GetContentDescription(view, description);
                }
            }
        }

        private void GetContentDescription(View view, StringBuilder description)
        {
            // Focusable views are skipped, as are hidden views and views excluded from
            // accessibility. The same filter applies to the host when it is a plain view.
            if (view.Visibility == ViewStates.Gone || view.Visibility == ViewStates.Invisible ||
                view.ImportantForAccessibility == ImportantForAccessibility.No ||
                view.ImportantForAccessibility == ImportantForAccessibility.NoHideDescendants || 
                view.Focusable)
            {
                return;
            }

            // Precedence is the view's own description, then a TextView's text, then its hint. The
            // first non-blank one wins.
            if (!string.IsNullOrWhiteSpace(view.ContentDescription))
            {
                AppendText(description, view.ContentDescription);
                return;
            }

            var text = view as TextView;
            if (text != null)
            {
                if (!string.IsNullOrWhiteSpace(text.Text))
                {
                    AppendText(description, text.Text);
                    return;
                }

                if (!string.IsNullOrWhiteSpace(text.Hint))
                {
                    AppendText(description, text.Hint);
                }
            }
        }

        private void AppendText(StringBuilder text, string appendText)
        {
            if (string.IsNullOrWhiteSpace(appendText))
            {
                return;
            }

            // The ", " separator goes only between entries, so "Card" then "Burger" gives "Card,
            // Burger" with no leading comma.
            if (text.Length > 0)
            {
                text.Append(", " + appendText);
            }
            else
            {
                text.Append(appendText);
            }
        }
    }
}
