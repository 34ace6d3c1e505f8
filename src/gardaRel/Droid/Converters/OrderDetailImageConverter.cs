/*
 * Binding converter that maps an OrderDetailType to the drawable resource id shown for an order
 * detail row. A running task shows plus, a task that is not running shows minus, and a checklist
 * shows info.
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
    public class OrderDetailImageConverter : MvxValueConverter<OrderDetailType, Int32>
    {
        protected override Int32 Convert(OrderDetailType value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            switch (value)
            {
                case OrderDetailType.TaskRunning:
                    return Resource.Drawable.plus;
                    
                case OrderDetailType.TaskNotRunning:
                    return Resource.Drawable.minus;
                    
                case OrderDetailType.CheckList:
                    return Resource.Drawable.info;
                    
                // Any other value, including an integer cast to the enum that names no member,
                // falls back to the warn drawable instead of throwing.
                default:
                    return Resource.Drawable.warn;
                    
            }
        }
    }
}
