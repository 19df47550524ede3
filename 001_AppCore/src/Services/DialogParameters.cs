using System;
using System.Collections.Generic;

namespace AppCore.Services
{
    /// <summary>
    /// Title and message of an input dialog; the subclasses add what each dialog kind needs.
    /// </summary>
    public class DialogParameters
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }

    public class InputDialogParameters : DialogParameters
    {
        public string Hint { get; set; }
    }

    public class ChoiceListDialogParameters : DialogParameters
    {
        public IList<string> Choices { get; set; }
    }

    public class DateTimeDialogParameters : DialogParameters
    {
        public DateTime? MinDate { get; set; }
        public DateTime? MaxDate { get; set; }
        public DateTime? SelectedDate { get; set; }
    }
}
