/*
 * Prints three AppResources strings under the culture then in use, and again after
 * AppResources.Culture is set to French (France). It then prints what MipLibrary.Init returns for
 * a new Context and for null, and whether a newly constructed MipLibrary has a nonzero handle.
 */
using System;
using System.Globalization;
using Android.Content;
using Com.Microsoft.Informationprotection;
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

            Console.WriteLine("MipLibrary.Init(context): " + MipLibrary.Init(new Context()));
            Console.WriteLine("MipLibrary.Init(null): " + MipLibrary.Init(null));
            MipLibrary library = new MipLibrary();
            Console.WriteLine("new MipLibrary() has a handle: " + (library.Handle != IntPtr.Zero));
        }

        private static void PrintStrings()
        {
            // When AppResources.Culture is null, the display name printed is that of
            // CurrentUICulture.
            Console.WriteLine("Culture: " + (AppResources.Culture ?? CultureInfo.CurrentUICulture).DisplayName);
            Console.WriteLine("  ABOUT_TITLE: " + AppResources.ABOUT_TITLE);
            Console.WriteLine("  TOUR_SKIP: " + AppResources.TOUR_SKIP);
            Console.WriteLine("  SETTINGS_VERSION_LBL: " + AppResources.SETTINGS_VERSION_LBL);
        }
    }
}
