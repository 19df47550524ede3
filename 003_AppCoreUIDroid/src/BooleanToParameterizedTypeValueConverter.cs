/*
 * Chooses between two values of type T written in the binding parameter as "trueText,falseText".
 * The supplied factory turns each part into a T.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace AppCoreUI.Droid
{
    public class BooleanToParameterizedTypeValueConverter<T> : MvxValueConverter<bool, T>
    {
        private readonly Func<object, T> _getParameter;

        public BooleanToParameterizedTypeValueConverter(Func<object, T> getParameter)
        {
            _getParameter = getParameter;
        }

        /// <summary>
        /// Without a factory the result is default(T), and the parameter is never read.
        /// </summary>
        protected override T Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (_getParameter == null)
            {
                return default(T);
            }

            // The parameter must be non-null and have at least two comma-separated parts. Parts
            // are not trimmed, so "8, 0" hands " 0" to the factory. Both parts are converted
            // before the bool is checked.
            var parameters = parameter.ToString().Split(',');
            var trueValue = _getParameter(parameters[0]);
            var falseValue = _getParameter(parameters[1]);

            if (!value)
            {
                return falseValue;
            }

            return trueValue;
        }
    }
}
