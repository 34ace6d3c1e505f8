using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace gardaRel.Shared.Converters
{
    /// <summary>
    /// Shows the hours since a start time, such as "1:05 h"; no start time shows nothing.
    /// </summary>
    public class TimeToHoursConverter : MvxValueConverter<DateTime?, string>
    {
        protected override string Convert(DateTime? value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return "";
            }
            var span = DateTime.Now - value.Value;
            return string.Format("{0}:{1:00} h", (int)span.TotalHours, span.Minutes);
        }
    }
}
