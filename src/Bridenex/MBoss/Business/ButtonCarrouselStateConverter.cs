using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bridenex.MBoss.Business
{
    /// <summary>
    /// An answer's state as the colours the quiz pages paint: green when right, red when wrong.
    /// </summary>
    public class ButtonCarrouselStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isCorrect && isCorrect ? Color.FromRgb(0, 213, 33) : Color.FromRgb(255, 69, 56);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
