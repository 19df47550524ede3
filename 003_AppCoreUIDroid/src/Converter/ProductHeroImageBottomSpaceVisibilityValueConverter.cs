/*
 * Visibility converter that treats a Product as true when it has a non-blank description, base or
 * max calories, or a cost other than zero. Any other value falls back to the base rule.
 */
using System;
using OloApiClient.Entities;
using AppCore.Converters;

namespace AppCoreUI.Droid.Converter
{
    public class ProductHeroImageBottomSpaceVisibilityValueConverter : VisibilityValueConverter
    {
        protected override bool IsATrueValue(object value, object parameter, bool defaultValue)
        {
            var product = value as Product;

            if (product == null)
            {
                return base.IsATrueValue(value, parameter, defaultValue);
            }

            // Example: no description, no calories and Cost 0.00 gives false, while Cost 4.50
            // alone gives true.
            return !string.IsNullOrWhiteSpace(product.Description) || 
                   product.BaseCalories.HasValue || 
                   product.MaxCalories.HasValue || 
                   product.Cost != 0.0m;
        }
    }
}
