/*
 * Two WPF value converters for bindings. One shows an element only when a calibration status code
 * matches the converter parameter. The other maps boolean text to Visible or Hidden, and
 * Visibility back to a bool. Both compare values through their ToString text, so an int and a
 * string with the same text match.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Common.Public.Converter
{
    public class CalibrationResultConvertor : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            var strVisibility = parameter?.ToString();

            // A null value counts as the "-1" state only when the parameter is "-1". Otherwise it
            // becomes an empty string and ends up collapsed.
            if (value == null && strVisibility == "-1") return Visibility.Visible;
            var strValue = value?.ToString() ?? "";

            // Visible only when the value text equals the parameter text. For example, value 0
            // with parameter "0" shows, while with parameter "1" it collapses.
            switch (strValue)
            {
                // non complete
                case "-1":
                    {
                        return (strVisibility == "-1" ? Visibility.Visible : Visibility.Collapsed);
                    }

                // complete
                case "0":
                    {
                        return (strVisibility == "0" ? Visibility.Visible : Visibility.Collapsed);
                    }

                // fail
                case "1":
                    {
                        return (strVisibility == "1" ? Visibility.Visible : Visibility.Collapsed);
                    }

                default:
                    return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class Converter_Visibility2Bool : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null value or non-boolean text throws, so the catch returns the input
                // unchanged.
                return (Boolean.Parse(value.ToString()) ? Visibility.Visible : Visibility.Hidden);

            }
            catch (System.Exception)
            {
                return value;
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A value that is not a Visibility fails the cast and is returned as is.
                var v = (Visibility)value;
                return v == Visibility.Visible;

            }
            catch (System.Exception)
            {
                return value;
            }
        }
    }
}
