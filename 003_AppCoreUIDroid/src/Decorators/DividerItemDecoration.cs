/*
 * Draws a divider below each visible RecyclerView row except the last. The divider uses the padded
 * divider drawable and spans the list's width inside its left and right padding.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using AppCoreUI.Droid.Extensions;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Decorators
{
	public class DividerItemDecoration : AndroidX.RecyclerView.Widget.RecyclerView.ItemDecoration
	{
		private readonly Android.Graphics.Drawables.Drawable _divider;

		public DividerItemDecoration(Context context)
		{
			// Mutate keeps this drawable's state separate from other drawables loaded from the
			// same resource.
			_divider = context.GetCompatDrawable(Resource.Drawable.PaddedDivider).Mutate();
		}

		public override void OnDrawOver(Canvas c, AndroidX.RecyclerView.Widget.RecyclerView parent, AndroidX.RecyclerView.Widget.RecyclerView.State state)
		{
			base.OnDrawOver(c, parent, state);

			var left = parent.PaddingLeft;
			var right = parent.Width - parent.PaddingRight;
			var childCount = parent.ChildCount;

			// The loop stops at childCount - 1, so the last attached child gets no divider. With
			// zero or one child, nothing is drawn.
			for (int i = 0, count = childCount - 1; i < count; i++)
			{
				var child = parent.GetChildAt(i);
				var layoutParams = child.LayoutParameters.JavaCast<AndroidX.RecyclerView.Widget.RecyclerView.LayoutParams>();

				// The divider begins just below the child's bottom margin and is as tall as the
				// drawable's intrinsic height.
				var bottom = child.Bottom + layoutParams.BottomMargin;
				var top = bottom + _divider.IntrinsicHeight;

				_divider.SetBounds(left, bottom, right, top);
				_divider.Draw(c);
			}
		}
	}
}
