using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bridenex
{
    /// <summary>
    /// Shows a result card's answer as a right or wrong image.
    /// </summary>
    public class ImageToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ImageSource.FromFile(value is bool isCorrect && isCorrect ? "right.png" : "wrong.png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
