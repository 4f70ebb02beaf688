using System;
using System.Globalization;
using com.microsoft.rightsmanagement.mobile.viewer.pcl;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            PrintStrings();
            AppResources.Culture = new CultureInfo("fr-FR");
            PrintStrings();
        }

        private static void PrintStrings()
        {
            Console.WriteLine("Culture: " + (AppResources.Culture ?? CultureInfo.CurrentUICulture).DisplayName);
            Console.WriteLine("  ABOUT_TITLE: " + AppResources.ABOUT_TITLE);
            Console.WriteLine("  TOUR_SKIP: " + AppResources.TOUR_SKIP);
            Console.WriteLine("  SETTINGS_VERSION_LBL: " + AppResources.SETTINGS_VERSION_LBL);
        }
    }
}
