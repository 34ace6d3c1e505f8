using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace gardaRel.Droid.Converters
{
    /// <summary>
    /// A booking's count as the text of its field, and back; text that is no number counts as 0.
    /// </summary>
    public class DeliveryNoteNumberConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString(culture);
        }

        protected override int ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            int number;
            return int.TryParse(value, NumberStyles.Integer, culture, out number) ? number : 0;
        }
    }
}
