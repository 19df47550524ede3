/*
 * A dialog for picking a wanted date and time inside a range, built from a layout holding a date
 * picker and a time picker. The title, the button texts and the minimum, maximum and initial dates
 * are kept in the fragment's Arguments bundle, with dates stored as ticks, so Arguments must exist
 * before any of them is set. OnCreateDialog reads these values to set up the pickers. While the
 * fragment is resumed, every picker change runs ValidateTime, which pulls the time back inside the
 * range, and SelectedDate reads the combined value back from the pickers.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AppCore.Extensions;
using AppCoreUI.Droid.Controls;
using AppCoreUI.DroidResources;
using MvvmCross.Localization;
using System;

namespace AppCoreUI.Droid.Dialogs
{
	public class DateTimeDialogFragment : DialogFragmentBase
	{
		const int MinuteInterval = 15;
		/// <summary>
		/// Android date pickers count months from 0, so December is 11 in the picker and 12 in
		/// DateTime. This offset converts between the two.
		/// </summary>
		const int MonthIndexOffset = 1;
		public const string TitleKey = "Title";
		public const string PositiveButtonKey = "PositiveButton";
		public const string NegativeButtonKey = "NegativeButton";
		const string MinDateKey = "MinDateMilliseconds";
		const string MaxDateKey = "MaxDateMilliseconds";
		const string SelectedDateKey = "SelectedDateMilliseconds";

		OloDatePicker _datePicker;
		OloTimePicker _timePicker;

		OloAlertDialogBuilder _builder;

		public string Title
		{
			get => Arguments.GetString(TitleKey);
			set => Arguments.PutString(TitleKey, value);
		}

		public string PositiveButton
		{
			get => Arguments.GetString(PositiveButtonKey);
			set => Arguments.PutString(PositiveButtonKey, value);
		}

		public string NegativeButton
		{
			get => Arguments.GetString(NegativeButtonKey);
			set => Arguments.PutString(NegativeButtonKey, value);
		}

		public DateTime MinDate
		{
			// When no minimum is stored, the getter falls back to the current time rounded with
			// Floor to the 15-minute interval. Stored values are rounded the same way.
			get => new DateTime(Arguments.GetLong(MinDateKey, DateTime.Now.ToNearestMinuteInterval(MinuteInterval, RoundingMode.Floor).Ticks));
			set => Arguments.PutLong(MinDateKey, value.ToNearestMinuteInterval(MinuteInterval, RoundingMode.Floor).Ticks);
		}

		public DateTime MaxDate
		{
			get => new DateTime(Arguments.GetLong(MaxDateKey, DateTime.Now.ToNearestMinuteInterval(MinuteInterval, RoundingMode.Ceiling).Ticks));
			set => Arguments.PutLong(MaxDateKey, value.ToNearestMinuteInterval(MinuteInterval, RoundingMode.Ceiling).Ticks);
		}

		public DateTime InitialDate
		{
			get => new DateTime(Arguments.GetLong(SelectedDateKey, DateTime.Now.ToNearestMinuteInterval(MinuteInterval, RoundingMode.Up).Ticks));
			set
			{
				var initialDate = value;

				// The value is clamped into the MinDate to MaxDate range before rounding, and that
				// clamp reads the stored bounds. Set MinDate and MaxDate before this property, or
				// the clamp will compare against their current-time defaults.
				if (value < MinDate)
				{
					initialDate = MinDate;
				}
				else if (value > MaxDate)
				{
					initialDate = MaxDate;
				}

				Arguments.PutLong(SelectedDateKey, initialDate.ToNearestMinuteInterval(MinuteInterval, RoundingMode.Up).Ticks);
			}
		}

		public DateTime SelectedDate
		{
			get
			{
				// Seconds are always 0, because only the time picker's hour and minute are used.
				return new DateTime(_datePicker.Year, _datePicker.Month + MonthIndexOffset, _datePicker.DayOfMonth, _timePicker.CurrentHourValue, _timePicker.CurrentMinuteValue, 0);
			}
		}

		public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			var view = View.Inflate(Activity, Resource.Layout.Checkout_Basket_WantedTimeDialog, null);

			var dateLabel = view.FindViewById<TextView>(Resource.Id.DateLabel);
			var timeLabel = view.FindViewById<TextView>(Resource.Id.TimeLabel);

			var languageBinder = MvvmCross.Platform.Mvx.Resolve<IMvxLanguageBinder>();

			dateLabel.Text = languageBinder.GetText("Checkout_WantedTime_Date");
			timeLabel.Text = languageBinder.GetText("Checkout_WantedTime_Time");

			var initialDate = InitialDate;

			_datePicker = view.FindViewById<OloDatePicker>(Resource.Id.DatePicker);
			// The picker bounds are given in Unix milliseconds, while the bundle stores DateTime
			// ticks.
			_datePicker.MinDate = MinDate.ToUnixMilliseconds();
			_datePicker.MaxDate = MaxDate.ToUnixMilliseconds();
			_datePicker.UpdateDate(initialDate.Year, initialDate.Month - MonthIndexOffset, initialDate.Day);

			_timePicker = view.FindViewById<OloTimePicker>(Resource.Id.TimePicker);
			_timePicker.UpdateTime(initialDate.Hour, initialDate.Minute);

			// Checked once before the dialog shows, and the same check then runs again on every
			// picker change.
			ValidateTime();

			_builder = new OloAlertDialogBuilder(Activity)
				.SetView(view)
				.SetTitle(Title)
				.SetPositiveButton(PositiveButton)
				.SetNegativeButton(NegativeButton);

			return _builder.Create();
		}

		public override void OnResume()
		{
			base.OnResume();

			_builder?.SetDialogAdaFocus(560);

			// Handlers are attached here and removed in OnPause, so validation runs only while the
			// dialog is resumed and each resume adds a single subscription.
			_timePicker.TimeChanged += OnTimeChanged;
			_datePicker.DateChangedEvent += OnDateChanged;
		}

		public override void OnPause()
		{
			base.OnPause();

			_timePicker.TimeChanged -= OnTimeChanged;
			_datePicker.DateChangedEvent -= OnDateChanged;
		}

		void OnTimeChanged(object sender, TimePicker.TimeChangedEventArgs e)
		{
			ValidateTime();
		}

		void OnDateChanged(object sender, DatePicker.DateChangedEventArgs e)
		{
			ValidateTime();
		}

		/// <summary>
		/// Only the time picker is moved, and the chosen day is kept. For example, with MinDate at
		/// 10:00 today, choosing 09:30 today resets the time to 10:00, and a value after MaxDate
		/// takes MaxDate's hour and minute.
		/// </summary>
		void ValidateTime()
		{
			var date = SelectedDate;

			if (date < MinDate)
			{
				var minDate = MinDate;
				_timePicker.UpdateTime(minDate.Hour, minDate.Minute);
			}
			else if (date > MaxDate)
			{
				var maxDate = MaxDate;
				_timePicker.UpdateTime(maxDate.Hour, maxDate.Minute);
			}
		}
	}
}
