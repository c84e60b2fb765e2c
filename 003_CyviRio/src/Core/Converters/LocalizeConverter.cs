/*
 * Binding converter that turns a string into its localized text by passing it to the Localize
 * extension.
 */
using System;
using System.Globalization;
using CyviRio.Core.Infrastructure;
using MvvmCross.Platform.Converters;

namespace CyviRio.Core.Converters
{
    public class LocalizeConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.Localize();
        }
    }
}
