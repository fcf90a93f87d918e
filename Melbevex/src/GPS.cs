/*
 * Wraps the Geolocator plugin in a lazily created singleton that takes one position reading per
 * GetGps call. GetGps is async void, so callers get nothing back and results arrive only as
 * events. GpsAccuracyReached fires after Lat and Lon are stored, and ForecastIO handles it by
 * downloading the forecast. GpsUnavailable carries a message for the screen and a technical one.
 * Handlers attach to the shared instance, so App and each ForecastIO see the same events and
 * coordinates.
 */
using System;
using Plugin.Geolocator.Abstractions;
using Plugin.Geolocator;
using Xamarin.Forms;

namespace Melbevex
{
    public sealed class GPS
    {
        private static volatile GPS instance;
        private static object syncRoot = new Object();

        private GPS() { }

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the instance exists, and the
        /// inner one stops two racing threads from each creating one. Volatile makes the finished
        /// instance visible to other threads.
        /// </summary>
        public static GPS Instance
        {
            get
            {
                if (instance == null)
                {
                    try
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new GPS();
                        }
                    }
                    catch(Exception ex)
                    {
                        // If creation throws, the error is shown and the still-null instance is
                        // returned.
                        Application.Current.MainPage.DisplayAlert("Erreur", ex.Message, "OK");

                        return instance;
                    }
                }

                return instance;
            }
        }	

        /// <summary>
		/// Gets the latitude.
		/// </summary>
		/// <value>The latitude.</value>
		public double Lat { get; private set; } 

		/// <summary>
		/// Gets the longitude.
		/// </summary>
		/// <value>The longitude.</value>
		public double Lon { get; private set; }

		/// <summary>
		/// Gets the accuracy.
		/// </summary>
		/// <value>The accuracy.</value>
		public double Accuracy { get; private set; }

        public event GpsEventDelegate GpsAccuracyReached;

        public event GpsEventDelegate GpsUnavailable;

        private void OnGpsAccuracyReached(GpsEventArgs  e)
        {
            if (GpsAccuracyReached != null)
            {
				GpsAccuracyReached(this, e);
            }
        }

        private void OnGpsUnavailable(GpsEventArgs e)
        {
            if (GpsUnavailable != null)
            {
                GpsUnavailable(this, e);
            }
        }

        /// <summary>
        /// Gets the GPS.
        /// </summary>
        async public void GetGps()
        {
				var locator = CrossGeolocator.Current;

				if (!locator.IsGeolocationEnabled) 
				{
					OnGpsUnavailable(new GpsEventArgs ("Câlisse, allume ton GPS", "locator.IsGeolocationEnabled returned false"));

					return;
				}

				// 3000 metres, the same bound that ForecastIO requires of Accuracy before it
				// downloads.
				locator.DesiredAccuracy = 3000;

				try 
				{
					// Waits up to 10 seconds; any exception from the request lands in the catch
					// below and is reported with its message.
					Position position = await locator.GetPositionAsync (timeoutMilliseconds: 10000);

					if (position == null) 
					{
						OnGpsUnavailable(new GpsEventArgs ("T'es où tabarnack, dans l'fond du bois?\n(Allume ton GPS)", "position returned by locator is null"));	

						return;
					}

					// Stored before the event fires, so a handler reading e.Gps, which is this
					// same instance, sees the new coordinates.
					this.Lat = position.Latitude;

					this.Lon = position.Longitude;

					this.OnGpsAccuracyReached(new GpsEventArgs(this));
				} 
				catch (Exception ex)
				{
					var errorString = "Sors de ton osti de trou de perdu et essaye encore";

					OnGpsUnavailable(new GpsEventArgs (errorString, ex.Message));
				}
        }
    }
}
