/*
 * Relays adapter data-set notifications to assignable callbacks, so callers can react without
 * subclassing DataSetObserver.
 */
using System;
using Android.Database;

namespace AppCoreUI.Droid.Adapters
{
    public class OloDataSetObserver : DataSetObserver
    {
        public Action OnDataSetChanged { get; set; }
        public Action OnDataSetInvalidated { get; set; }

        public override void OnChanged()
        {
            base.OnChanged();
            // Skipped when no callback is set.
            OnDataSetChanged?.Invoke();
        }

        public override void OnInvalidated()
        {
            base.OnInvalidated();
            OnDataSetInvalidated?.Invoke();
        }
    }
}
