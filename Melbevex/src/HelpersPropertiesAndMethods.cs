/*
 * Keeps a process-wide debug flag, off by default, and can show an alert on the current main page
 * that reports its state in French.
 */
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;

namespace Melbevex
{
    public class HelpersPropertiesAndMethods
    {
        public static bool DebugEnabled { get; set; } = false;
        /// <summary>
        /// Reads DebugEnabled when called, so set the flag first. Application.Current.MainPage must
        /// already exist.
        /// </summary>
        public static void ShowDebugDialog()
        {
            string message;

            if(DebugEnabled)
            {
                message = "Debug mode activé";
            }
            else
            {
                message =  "Debug mode désactivé";
            }

            Application.Current.MainPage.DisplayAlert("Debug mode", message, "OK");
        }

        public static void Debug(string message)
        {
        }
    }
}
