/*
 * WPF value converter that yields null for every value; converting back always throws
 * NotSupportedException, so any binding that uses it must be one-way.
 */
using System;
using System.Windows.Data;

namespace FrameworkTools.Tools.AddOns.PostIT
{
    public class ColorConverter : IValueConverter
    {
        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
