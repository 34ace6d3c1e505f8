/*
 * Binding converter that turns a bool into an Android drawable resource id, for image bindings.
 * True yields the plus drawable and false the warn drawable. Only one-way conversion is defined;
 * no ConvertBack is provided here.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Droid.Converters;

using gardaRel.Shared.DisplayModels;

namespace gardaRel.Droid.Converters
{
    public class ActiveImageConverter : MvxValueConverter<bool, Int32>
    {
        protected override int Convert(bool value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value)
            {
                return Resource.Drawable.plus;
            }
            else
            {
                return Resource.Drawable.warn;
            }
        }
    }
}
