using System;
using ForecastIOPortable;
using ForecastIOPortable.Models;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melbevex
{
	/// <summary>
	/// Fetches the forecast when GPS reports a position, and caches the last result in Settings for
	/// an hour.
	/// </summary>
	public class ForecastIO
    {
		private GPS Gps;

		public Forecast result {get;set;}

		public String Town {get;set;}

		public ForecastIO()
		{
			Gps = GPS.Instance;

			Gps.GpsAccuracyReached += GpsAccuracyReached;
		}

		/// <summary>
		/// True only if the cached forecast is under 60 minutes old and deserializes; it then
		/// becomes result. A saved time in the future gives negative minutes and counts as stale.
		/// </summary>
		public bool OldForecastIsValid()
		{
			DateTime lastDateTime = Settings.LastWeatherDateTime;

			DateTime nowDateTime = DateTime.Now.ToLocalTime();

			var minutes = (nowDateTime-lastDateTime).TotalMinutes;

			if (minutes > 0 && minutes < 60 && Settings.LastWeather != null) 
			{
				try
				{
						
					var newForecast = JsonConvert.DeserializeObject <Forecast>(Settings.LastWeather);

					if(newForecast == null)
					{
						return false;
					}

					this.result = newForecast;

					return true;
				}
				catch (Exception ex)
				{
					// A cache that fails to deserialize raises ForecastUnavailable as well as
					// returning false.
					var errorString = "C'est quoi ce téléphone de marde là, pas capable de rien faire câlisse...";

					OnForecastUnavailable(new ForecastEventArgs(errorString, ex.Message));

					return false;
				}
			}

			return false;
		}

		public event ForecastEventDelegate ForecastChanged;

		public event ForecastEventDelegate ForecastUnavailable;

		private void OnForecastChanged(ForecastEventArgs e)
		{
			if (ForecastChanged != null)
			{
				ForecastChanged(this, e);
			}
		}

		private void OnForecastUnavailable(ForecastEventArgs e)
		{
			if (ForecastUnavailable != null)
			{
				ForecastUnavailable (this, e);
			}
		}

		/// <summary>
		/// Events handler that is called when [accuracy reached event].
		/// </summary>
		/// <param name="e">The <see cref="GpsEventArgs"/> instance containing the event data.</param>
		void GpsAccuracyReached(object sender, GpsEventArgs e)
		{
			//Find out was the accuracy sufficient
			GPS gps = e.Gps;

			// Weather is only fetched when the accuracy is under 3000 m, matching the locator's
			// DesiredAccuracy.
			if (gps.Accuracy < 3000) {
				GetWeatherAsync ();
			}
		}

		/// <summary>
		/// Gets the weather using asynchronous method with awaits.
		/// </summary>
		async private void GetWeatherAsync()
		{															
				// Create the api object using your api key
				var api = new ForecastApi("YOUR_FORECAST_IO_API_KEY");

				// Add some excludes if you wish to 

				var excludes = new List<Exclude>();

				// Minutely, hourly, alerts and flags are left out; only current and daily data are
				// used.
				excludes.Add (Exclude.Minutely);

				excludes.Add (Exclude.Hourly);

				excludes.Add (Exclude.Alerts);

				excludes.Add (Exclude.Flags);

				try
				{
					// Call the api with your parameters and return the weather data.
					// The forecast api call is made asynchronously so that the main thread is not blocked.
					// Ie. It's snappier for your users!

					this.result = await api.GetWeatherDataAsync (
						Gps.Lat, 
						Gps.Lon, 
						Unit.ca,
						excludes
					);	

					// A null response raises ForecastUnavailable, so listeners always get one of
					// the two events.
					if (this.result == null) 
					{
						var errorString = "As-tu un modem 54k ou quoi? Pas capable de trouver la météo sur internet...";

						this.OnForecastUnavailable(new ForecastEventArgs(errorString, "La réponse est null"));

						return;
					}

					try
					{
						var serializedForecast = JsonConvert.SerializeObject(this.result);

						// Time and payload are saved together, giving OldForecastIsValid a
						// matching pair for its one-hour window.
						Settings.LastWeatherDateTime = DateTime.Now.ToLocalTime();

						Settings.LastWeather = serializedForecast;

						Settings.LastWeatherTown = Town;

						this.OnForecastChanged(new ForecastEventArgs(this.result));
					}
					catch (Exception ex)
					{
						var errorString = "C'est quoi ce téléphone de marde là, pas même capable d'avoir la météo...";

						this.OnForecastUnavailable(new ForecastEventArgs(errorString, ex.Message));
					}
				}
				catch(Exception ex)
				{
					var errorString = "As-tu payé ton compte cellulaire calvaire, ton internet est à chier...";

					this.OnForecastUnavailable(new ForecastEventArgs(errorString, ex.Message));
				}
		}
    }
}
