/*
 * Converts between text and DateTime for bindings: Convert parses a string, and ConvertBack
 * formats a DateTime with the format string passed as parameter, or as a short date when none is
 * given.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace EzArticle.Converter
{
    [ValueConversion(typeof(DateTime), typeof(String))]
    public class CalendarConverter : IValueConverter
    {
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime date = (DateTime)value;
            string format = parameter as string;
            return (!string.IsNullOrEmpty(format)) ? date.ToString(format) : date.ToShortDateString();
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime result;
            // Null or unparsable text gives the current time, so this never returns an empty
            // value.
            return (DateTime.TryParse((String)value, out result)) ? result : DateTime.Now;
        }
    }
}
