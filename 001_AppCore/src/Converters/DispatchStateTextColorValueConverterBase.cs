using System;
using System.Globalization;
using AppCore.ViewModels.User;
using MvvmCross.Platform.Converters;

namespace AppCore.Converters
{
    /// <summary>
    /// Text colour of one dispatch step (the parameter): active once the delivery has reached it.
    /// Platforms give the colours.
    /// </summary>
    public abstract class DispatchStateTextColorValueConverterBase : MvxValueConverter<DispatchStatusViewModel, object>
    {
        public abstract object ActiveColor { get; }
        public abstract object InactiveColor { get; }

        protected override object Convert(DispatchStatusViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            var step = DispatchStepParameter.Read(parameter, DispatchProgressStep.Prepare);
            return value != null && value.IsStepReached(step) ? ActiveColor : InactiveColor;
        }
    }
}
