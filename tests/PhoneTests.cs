/*
 * Drives the whole app through PhoneHost's Phone and checks screen text after gestures: the launch
 * screen, the day label and dots per page, the five-tap debug switch, and what resume does with
 * fresh and stale forecasts. Some tests run a full session from a command list. Others keep a
 * Phone open so that commands can alternate with changes to the environment and to Settings.
 */
using System.IO;
using System.Linq;
using PhoneHost;
using Xunit;
using static Melbevex.Tests.PhoneSession;

namespace Melbevex.Tests
{
	public class PhoneTests
	{
		[Fact]
		public void LaunchShowsTheGreetingAndTheSpinner()
		{
			using (new PhoneSession())
			using (var phone = new Phone(TextWriter.Null))
			{
				// The forecast request hangs on the silent listener, so the first screen captured
				// is still the greeting with the spinner.
				var silent = ServeNothing();

				phone.Start();

				var screen = phone.Screen();

				silent.Stop();

				phone.Command("quit");

				Assert.Equal("--- screen ---\nimage fadingbackground.jpg\nspinner\n[1] label: Heille Melbevex, quel temps qu'il fait?\n--------------\n", screen);
			}
		}

		[Fact]
		public void SwipeAndDotTapSetTheDayLabelAndTheDots()
		{
			using (var session = new PhoneSession())
			{
				session.Serve();

				// Each command moves one page on, so the four screens show pages 1 to 4 in order.
				var screens = Screens(session.Run("swipe 2", "tap 4", "tap 5"));

				var days = new[] { "Drette là", "Tantôt", "Demain", "Après-demain" };

				for (int page = 0; page < 4; page++)
				{
					Assert.Contains("label: " + days[page] + "\n", screens[page]);

					// Among the dot lines, the one marked current must sit at the page's index;
					// for example, Demain is on the third page, so its current dot is the third.
					Assert.Equal(page, screens[page].Split('\n').Where(line => line.Contains("dot")).ToList().FindIndex(line => line.EndsWith("dot (current)")));
				}
			}
		}

		[Fact]
		public void FiveTapsOnTheGreetingTurnDebugOnAcrossRestarts()
		{
			using (var session = new PhoneSession(""))
			{
				// With the GPS off, five taps on the greeting turn debug on, and tap 2 retries.
				// The locator's Erreur alert must come after the activation alert, and no Erreur
				// may appear before it.
				var output = session.Run("tap 1", "tap 1", "tap 1", "tap 1", "tap 1", "tap 2");

				Assert.True(output.IndexOf("Alert \"Debug mode\": Debug mode activé") < output.IndexOf("Alert \"Erreur\": locator.IsGeolocationEnabled returned false"));

				Assert.DoesNotContain("Erreur", output.Substring(0, output.IndexOf("Debug mode activé")));

				// The next run starts with the activation alert, so the debug switch was kept in
				// settings across the restart.
				Assert.StartsWith("Alert \"Debug mode\": Debug mode activé", session.Run());
			}
		}

		[Fact]
		public void FiveTapsOnAWeatherImageToggleDebug()
		{
			using (var session = new PhoneSession())
			{
				session.Serve();

				// Once the carousel shows, slot 1 is the weather image. Ten taps give exactly two
				// alerts: the fifth tap turns debug on and the tenth turns it off.
				var alerts = session.Run(Enumerable.Repeat("tap 1", 10).ToArray()).Split('\n').Where(line => line.StartsWith("Alert"));

				Assert.Equal(new[] { "Alert \"Debug mode\": Debug mode activé [OK]", "Alert \"Debug mode\": Debug mode désactivé [OK]" }, alerts);
			}
		}

		[Fact]
		public void ResumeKeepsAFreshScreenAndRefreshesAStaleOne()
		{
			using (var session = new PhoneSession())
			using (var phone = new Phone(TextWriter.Null))
			{
				session.Serve();

				phone.Start();

				phone.WaitUntilIdle();

				phone.Screen();

				// The forecast has just been fetched, so sleep and resume keep the carousel on
				// page 2 instead of reloading it.
				phone.Command("swipe 2");

				phone.Command("sleep");

				phone.Command("resume");

				phone.WaitUntilIdle();

				Assert.Contains("carousel page 2 of 4:", phone.Screen());

				phone.Command("sleep");

				// Backdating the fetch time by two hours makes the screen stale. Resume then
				// fetches from the new server, where the current temperature is 3, and goes back
				// to page 1.
				Settings.LastWeatherDateTime = System.DateTime.Now.AddHours(-2);

				session.Serve(forecast => forecast["currently"]["temperature"] = 3);

				phone.Command("resume");

				phone.WaitUntilIdle();

				var screen = phone.Screen();

				phone.Command("sleep");

				// The screen is stale again, but now the GPS is off, so resume lands on the GPS
				// error screen. Restoring the position and tapping the reload image brings the
				// carousel back.
				Settings.LastWeatherDateTime = System.DateTime.Now.AddHours(-2);

				System.Environment.SetEnvironmentVariable("GEOLOCATOR_POSITION", "");

				phone.Command("resume");

				phone.WaitUntilIdle();

				var error = phone.Screen();

				System.Environment.SetEnvironmentVariable("GEOLOCATOR_POSITION", "45.5,-73.6");

				phone.Command("tap 2");

				phone.WaitUntilIdle();

				var retried = phone.Screen();

				phone.Command("quit");

				Assert.Contains("carousel page 1 of 4:", screen);

				Assert.Contains("label: 3°\n", screen);

				Assert.Contains("[1] label: Câlisse, allume ton GPS\n[2] image reload.png\n", error);

				Assert.Contains("carousel page 1 of 4:", retried);
			}
		}
	}
}
