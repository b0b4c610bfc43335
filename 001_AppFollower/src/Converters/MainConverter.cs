/*
 * Turns a string key, passed as a binding's converter parameter, into a WPF value for the main
 * window by reading the matching setting through SkinSettingsAccess. Most keys map to one
 * resource. The background also depends on calling (VoIP) mode, and the branding image depends on
 * the vendor edition and branding style. Values are rebuilt on every call, the bound value is
 * ignored, and conversion works one way only.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Windows.Media.Imaging;

namespace AppFollower.Converters
{
    public class MainConverter : IValueConverter
    {
        public static Color Convert(string parameter)
        {
            // Passes only the key; value, target type and culture are null because the instance
            // method never reads them. Colour keys give a SolidColorBrush, whose colour is returned.
            return ((SolidColorBrush)new MainConverter().Convert(null, null, parameter, null)).Color;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((string)parameter == "MainBackground")
            {
                if (!MainWindow.Settings.IsVoIP)
                    return new SolidColorBrush((Color)ColorConverter.ConvertFromString(SkinSettingsAccess.GetResource("ColorMainWinGradiantPlayer")));
                else
                    return new SolidColorBrush((Color)ColorConverter.ConvertFromString(SkinSettingsAccess.GetResource("ColorMainWinGradiantVoIP")));
            }
            if ((string)parameter == "MainImage")
            {
                // HP 2017 chooses between two branding images by style. HP 2016 matches no later
                // branch and reaches the final return null, so it gets no image. Every other
                // edition gets the small image.
                if (SkinSettingsAccess.IsHP2017)
                {
                    if (MainWindow.Settings.Branding == FollowerCore.AppSettings.BrandingStyle.Branding1)
                        return new BitmapImage(new Uri("/FollowerSkin;component/Resources/Branding1.png", UriKind.Relative));
                    else
                        return new BitmapImage(new Uri("/FollowerSkin;component/Resources/Branding2.png", UriKind.Relative));
                }
                if (!SkinSettingsAccess.IsHP2016)
                    return new BitmapImage(new Uri("/FollowerSkin;component/Resources/BrandingSmall.png", UriKind.Relative));
            }
            if ((string)parameter == "MainBorderThickness")
                return new Thickness(Double.Parse(SkinSettingsAccess.GetResource("IntMainBorderThickness"),System.Globalization.CultureInfo.InvariantCulture));
            if ((string)parameter == "MainBorderColor")
                return new SolidColorBrush((Color)ColorConverter.ConvertFromString(SkinSettingsAccess.GetResource("ColorMainBorder")));
            if ((string)parameter == "CornerRadius")
                return Double.Parse(SkinSettingsAccess.GetResource("IntAppCornerRadiusMin"), System.Globalization.CultureInfo.InvariantCulture);

            // A value of * makes the column take the remaining space as one star; anything else is
            // a fixed width, e.g. "120.5" gives 120.5 device-independent pixels. Columns 2 to 4
            // follow the same rule with their own keys.
            if ((string)parameter == "MainColumn1")
            {
                string column1 = SkinSettingsAccess.GetResource("IntMainColumn1");
                if (column1 == "*")
                    return new GridLength(1, GridUnitType.Star);
                return new GridLength(Double.Parse(column1, System.Globalization.CultureInfo.InvariantCulture));
            }
            if ((string)parameter == "MainColumn2")
            {
                string column2 = SkinSettingsAccess.GetResource("IntMainColumn2");
                if (column2 == "*")
                    return new GridLength(1, GridUnitType.Star);
                return new GridLength(Double.Parse(column2, System.Globalization.CultureInfo.InvariantCulture));
            }
            if ((string)parameter == "MainColumn3")
            {
                string column3 = SkinSettingsAccess.GetResource("IntMainColumn3");
                if (column3 == "*")
                    return new GridLength(1, GridUnitType.Star);
                return new GridLength(Double.Parse(column3, System.Globalization.CultureInfo.InvariantCulture));
            }
            if ((string)parameter == "MainColumn4")
            {
                string column4 = SkinSettingsAccess.GetResource("IntMainColumn4");
                if (column4 == "*")
                    return new GridLength(1, GridUnitType.Star);
                return new GridLength(Double.Parse(column4, System.Globalization.CultureInfo.InvariantCulture));
            }
            // These three return the raw setting string and leave its conversion to the binding
            // target.
            if ((string)parameter == "ExpandColumnLen")
                return SkinSettingsAccess.GetResource("IntExpandColumnLen");

            if ((string)parameter == "MenuButtonHeight")
                return SkinSettingsAccess.GetResource("IntMenuButtonHeight");
            if ((string)parameter == "MenuButtonWidth")
                return SkinSettingsAccess.GetResource("IntMenuButtonWidth");
            if ((string)parameter == "InitialButtonMargin")
                return GetMargin(SkinSettingsAccess.GetResource("MarginInitialButtonMargin"));

            // Unknown keys, including a null parameter, end here.
            return null;
        }

        /// <summary>
        /// Expects left,top,right,bottom as four integers, taking the text before the first comma
        /// and then dropping it along with the comma. For "4,2,4,0": left 4, rest "2,4,0"; top 2,
        /// rest "4,0"; right 4, rest "0"; bottom 0. With fewer than three commas, IndexOf returns
        /// -1 and Substring throws. A fifth field leaves a comma in the bottom text, which ToInt32
        /// rejects.
        /// </summary>
        public Thickness GetMargin(string sz)
        {
            int nLeft = System.Convert.ToInt32(sz.Substring(0, sz.IndexOf(',')));
            sz = sz.Remove(0, sz.IndexOf(',')+1);
            int nTop = System.Convert.ToInt32(sz.Substring(0, sz.IndexOf(',')));
            sz = sz.Remove(0, sz.IndexOf(',') + 1);
            int nRight = System.Convert.ToInt32(sz.Substring(0, sz.IndexOf(',')));
            sz = sz.Remove(0, sz.IndexOf(',') + 1);
            int nBottom = System.Convert.ToInt32(sz);
            return new Thickness(nLeft, nTop, nRight, nBottom);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }


     }
}
