/*
 * Covers what the app shows when it has no usable position or cached forecast. Each PhoneSession
 * sets the position through GEOLOCATOR_POSITION. An empty position and a nonsense one each give
 * their own message, with the reload image at slot 2.
 */
using System;
using System.IO;
using System.Threading;
using PhoneHost;
using Xunit;
using static Melbevex.Tests.PhoneSession;

namespace Melbevex.Tests
{
	public class GpsAndCacheTests
	{
		[Theory]
		[InlineData("", "Câlisse, allume ton GPS")]
		[InlineData("in the woods", "Sors de ton osti de trou de perdu et essaye encore")]
		public void GpsErrorsShowTheirMessageAndTheReloadImage(string position, string message)
		{
			using (var session = new PhoneSession(position))
			{
				var screen = LastScreen(session.Run());

				Assert.Contains("label: " + message + "\n", screen);

				Assert.Contains("[2] image reload.png", screen);
			}
		}

		[Fact]
		public void ReloadReturnsToLoadingAndTriesAgain()
		{
			using (var session = new PhoneSession(""))
			using (var phone = new Phone(TextWriter.Null))
			{
				phone.Start();

				phone.WaitUntilIdle();

				Assert.Contains("Câlisse, allume ton GPS", phone.Screen());

				// The GPS has a position before the tap, so the retry can get past the location
				// step and reach the forecast request.
				Environment.SetEnvironmentVariable("GEOLOCATOR_POSITION", "45.5,-73.6");

				// The silent listener takes the connection and never answers, so the loading
				// screen stays up long enough to be captured.
				var silent = ServeNothing();

				phone.Command("tap 2");

				var loading = phone.Screen();

				Assert.Contains("spinner\n[1] label: Heille Melbevex, quel temps qu'il fait?\n", loading);

				Assert.DoesNotContain("reload", loading);

				// Pending turns true once the app's request waits on the listener, which shows the
				// retry really reached the network.
				Assert.True(SpinWait.SpinUntil(silent.Pending, 5000));

				// Stopping the listener ends the hanging request. The real forecast is then
				// served, so the following tap 2 on the reload image loads the carousel.
				silent.Stop();

				session.Serve();

				phone.WaitUntilIdle();

				phone.Screen();

				phone.Command("tap 2");

				phone.WaitUntilIdle();

				Assert.Contains("carousel page 1 of 4:", phone.Screen());

				phone.Command("quit");
			}
		}

		[Fact]
		public void ForecastOfTheLastHourIsReusedAfterRestart()
		{
			using (var session = new PhoneSession())
			{
				session.Serve();

				session.Run();

				// The GPS is unset and the forecast points where nothing is served, so the second
				// run can only show the forecast saved in settings by the first run.
				Environment.SetEnvironmentVariable("GEOLOCATOR_POSITION", null);

				Environment.SetEnvironmentVariable("FORECAST_API_URL", "http://127.0.0.1:9");

				var screens = Screens(session.Run("swipe 2"));

				AssertPage(screens[0], "clearday.png", "21°", ClearDay.Sentences);

				AssertPage(screens[1], "rain.png", "25°/12°", Rain.Sentences);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void StaleOrUnreadableCacheIsNotUsed(bool unreadable)
		{
			using (var session = new PhoneSession(""))
			{
				// The unreadable case is truncated JSON only one minute old, so only its parse can
				// fail. The readable case is the full sample at 61 minutes, just past the hour.
				Settings.LastWeather = unreadable ? "{\"currently\":" : File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sample-forecast.json"));

				Settings.LastWeatherDateTime = DateTime.Now.AddMinutes(unreadable ? -1 : -61);

				// Debug is on only for the unreadable case, so its parse failure appears as an
				// Erreur alert, and that alert is expected in that case alone.
				HelpersPropertiesAndMethods.DebugEnabled = unreadable;

				var output = session.Run();

				Assert.Contains("label: Câlisse, allume ton GPS\n", LastScreen(output));

				Assert.Equal(unreadable, output.Contains("Alert \"Erreur\": Unexpected end"));
			}
		}
	}
}
