// Stand-in for Android.Widget adapters, list views, SearchView and the date and time pickers.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Emulation;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
        bool IsEnabled(int position);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        readonly List<DataSetObserver> _observers = new List<DataSetObserver>();
        protected BaseAdapter() { }

        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual int GetItemViewType(int position) => 0;
        public virtual bool IsEnabled(int position) => true;
        public virtual void RegisterDataSetObserver(DataSetObserver observer) => _observers.Add(observer);
        public virtual void UnregisterDataSetObserver(DataSetObserver observer) => _observers.Remove(observer);
        public virtual void NotifyDataSetChanged() { foreach (var o in _observers.ToArray()) o.OnChanged(); }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        /// <summary>The adapter position of a child view built for an item, or -1.</summary>
        public virtual int GetPositionForView(View view) => -1;
    }

    public class ListView : AdapterView
    {
        IListAdapter _adapter;
        readonly Observer _observer;
        readonly List<(View View, int Type)> _items = new List<(View, int)>();

        public ListView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { _observer = new Observer(this); }

        /// <summary>Setting an adapter builds one child view per item through the adapter's GetView.</summary>
        public virtual IListAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter?.UnregisterDataSetObserver(_observer);
                _adapter = value;
                _adapter?.RegisterDataSetObserver(_observer);
                Populate();
            }
        }

        public override int GetPositionForView(View view) { for (; view != null; view = view.Parent as View) { int i = _items.FindIndex(x => x.View == view); if (i >= 0) return i; } return -1; }

        /// <summary>
        /// Android's ListView asks the adapter only for the rows that fit on screen during layout.
        /// This stub calls GetView for every position at once. Earlier item views are pooled by
        /// view type and passed back as convertView only to a position with the same type. For
        /// example, with old types [0, 1, 0], new position 0 of type 0 gets the last pooled type-0
        /// view.
        /// </summary>
        void Populate()
        {
            var pool = _items.GroupBy(i => i.Type).ToDictionary(g => g.Key, g => new Stack<View>(g.Select(x => x.View)));
            _items.Clear();
            RemoveAllViews();
            int n = _adapter?.Count ?? 0;
            for (int i = 0; i < n; i++)
            {
                int type = _adapter.GetItemViewType(i);
                var convert = pool.TryGetValue(type, out var s) && s.Count > 0 ? s.Pop() : null;
                var view = _adapter.GetView(i, convert, this);
                if (view == null) continue;
                (view.Parent as ViewGroup)?.RemoveView(view);
                _items.Add((view, type));
                AddView(view);
            }
        }

        /// <summary>
        /// Here a position the adapter reports as disabled, or a list with no adapter, returns
        /// false without raising ItemClick. Android's AbsListView checks enabled rows during touch
        /// handling instead.
        /// </summary>
        public override bool PerformItemClick(View view, int position, long id) => (_adapter?.IsEnabled(position) ?? false) && base.PerformItemClick(view, position, id);

        sealed class Observer : DataSetObserver
        {
            readonly ListView _list;
            public Observer(ListView list) { _list = list; }
            public override void OnChanged() => _list.Populate();
            public override void OnInvalidated() => _list.Populate();
        }
    }

    public class SearchView : LinearLayout
    {
        readonly EditText _edit;
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _edit = new EditText(context) { Id = ResourceTable.Id("id", "search_src_text"), Hint = XmlAttributeSet.Text(context, attrs, "queryHint") };
            _edit.TextChanged += (s, e) => QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(false, _edit.Text));
            AddView(_edit);
        }

        public string Query => _edit.Text;
        public bool SubmitButtonEnabled { get; set; }
        public void SetQueryHint(string hint) => _edit.Hint = hint;

        /// <summary>Sets the text (raising QueryTextChange) and, when submit is true, submits it.</summary>
        public void SetQuery(string query, bool submit)
        {
            _edit.Text = query;
            // Android submits only when the trimmed query is non-empty; this stub raises
            // QueryTextSubmit for any text, empty included.
            if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(false, Query));
        }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }
    }

    public class DatePicker : FrameLayout
    {
        DateTime _date = DateTime.Today;
        protected DatePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public DatePicker(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public DatePicker(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public int Year => _date.Year;
        /// <summary>0-based, as on Android.</summary>
        public int Month => _date.Month - 1;
        public int DayOfMonth => _date.Day;
        /// <summary>Milliseconds since the Unix epoch.</summary>
        public long MinDate { get; set; } = long.MinValue;
        public long MaxDate { get; set; } = long.MaxValue;

        /// <summary>Sets the date (kept within MinDate..MaxDate) and raises DateChanged when it changes.</summary>
        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            // new DateTime throws ArgumentOutOfRangeException for a day past the month's end, such
            // as day 31 of a 30-day month; Android's lenient calendar rolls such a date over into
            // the next month instead.
            var d = new DateTime(year, month + 1, dayOfMonth);
            long ms = new DateTimeOffset(d).ToUnixTimeMilliseconds();
            if (ms < MinDate) d = DateTimeOffset.FromUnixTimeMilliseconds(MinDate).LocalDateTime.Date;
            if (ms > MaxDate) d = DateTimeOffset.FromUnixTimeMilliseconds(MaxDate).LocalDateTime.Date;
            if (d == _date) return;
            _date = d;
            DateChanged?.Invoke(this, new DateChangedEventArgs(Year, Month, DayOfMonth));
        }

        public event EventHandler<DateChangedEventArgs> DateChanged;
        public class DateChangedEventArgs : EventArgs
        {
            public DateChangedEventArgs(int year, int monthOfYear, int dayOfMonth) { Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
        }
    }

    public class TimePicker : FrameLayout
    {
        int _hour = DateTime.Now.Hour, _minute = DateTime.Now.Minute;
        protected TimePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public TimePicker(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public TimePicker(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public int Hour { get => _hour; set => SetTime(value, _minute); }
        public int Minute { get => _minute; set => SetTime(_hour, value); }

        void SetTime(int hour, int minute)
        {
            if (hour == _hour && minute == _minute) return;
            _hour = hour; _minute = minute;
            TimeChanged?.Invoke(this, new TimeChangedEventArgs(hour, minute));
        }

        public event EventHandler<TimeChangedEventArgs> TimeChanged;
        public class TimeChangedEventArgs : EventArgs
        {
            public TimeChangedEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }
}
