/*
 * Checks how a served forecast becomes carousel pages. The sample gives four pages: current
 * conditions, then one page for each of daily entries 0 to 2. Each page has an image, a
 * temperature and a sentence from the pool for its icon. Each test edits the sample to reach one
 * rule: the low-temperature clear-day pool, dropping a page with an unknown icon, showing only the
 * current page when too few days come back, the night icon near sunset, and the message for an
 * unreachable service.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static Melbevex.Tests.PhoneSession;

namespace Melbevex.Tests
{
	public class WeatherLookupTests
	{
		[Fact]
		public void PositionAndForecastGiveTheCarousel()
		{
			using (var session = new PhoneSession())
			{
				session.Serve();

				var screens = Screens(session.Run("swipe 2", "swipe 3", "swipe 4"));

				Assert.Contains("carousel page 1 of 4:", screens[0]);

				AssertPage(screens[0], "clearday.png", "21°", ClearDay.Sentences);

				AssertPage(screens[1], "rain.png", "25°/12°", Rain.Sentences);

				AssertPage(screens[2], "snow.png", "-3°/-8°", Snow.Sentences);

				AssertPage(screens[3], "partlycloudyday.png", "8°/2°", PartlyCloudyDay.Sentences);
			}
		}

		[Fact]
		public void ClearDayAtTenOrLessTakesTheLowTemperaturePool()
		{
			using (var session = new PhoneSession())
			{
				session.Serve(forecast =>
				{
					// The current 10.4 shows as 10° and must still draw from the low-temperature
					// pool, as must each day whose high is exactly 10.
					forecast["currently"]["temperature"] = 10.4;

					foreach (var day in forecast["daily"]["data"])
					{
						day["icon"] = "clear-day";

						day["temperatureMax"] = 10;

						day["temperatureMin"] = 5;
					}
				});

				var screens = Screens(session.Run("swipe 2", "swipe 3", "swipe 4"));

				AssertPage(screens[0], "clearday.png", "10°", ClearDayLowTemp.Sentences);

				Assert.All(screens.Skip(1), screen => AssertPage(screen, "clearday.png", "10°/5°", ClearDayLowTemp.Sentences));
			}
		}

		[Fact]
		public void UnknownIconLeavesItsPageOut()
		{
			using (var session = new PhoneSession())
			{
				// Daily entry 1 feeds the third page. An unknown icon there drops the snow page
				// and leaves three pages: current, rain, then partly cloudy.
				session.Serve(forecast => forecast["daily"]["data"][1]["icon"] = "meteor-shower");

				var screens = Screens(session.Run("swipe 2", "swipe 3"));

				Assert.Contains("carousel page 1 of 3:", screens[0]);

				Assert.Contains("image rain.png", screens[1]);

				Assert.Contains("image partlycloudyday.png", screens[2]);
			}
		}

		[Fact]
		public void FewerThanThreeDaysGiveTheCurrentPageOnly()
		{
			using (var session = new PhoneSession())
			{
				// Removing entry 2 leaves two daily entries, too few for the day pages, so only
				// the current page and a single dot remain.
				session.Serve(forecast => ((JArray)forecast["daily"]["data"]).RemoveAt(2));

				var screen = LastScreen(session.Run());

				Assert.Contains("carousel page 1 of 1:", screen);

				Assert.Single(screen.Split('\n'), line => line.Contains("dot"));
			}
		}

		[Theory]
		[InlineData(0, "clearday.png")]
		[InlineData(5 * 3600, "clearnight.png")]
		public void NightIconTurnsToDayNearSunset(long secondsToSunset, string image)
		{
			using (var session = new PhoneSession())
			{
				// Sunrise was five hours ago. A clear-night icon shows the day image when sunset
				// is now, but keeps the night image when sunset is still five hours off.
				session.Serve(forecast =>
				{
					forecast["currently"]["icon"] = "clear-night";

					forecast["daily"]["data"][0]["sunriseTime"] = Now - 5 * 3600;

					forecast["daily"]["data"][0]["sunsetTime"] = Now + secondsToSunset;
				});

				Assert.Contains("] image " + image + "\n", Screens(session.Run()).First());
			}
		}

		[Fact]
		public void UnreachableServiceShowsItsMessageAndTheReloadImage()
		{
			using (var session = new PhoneSession())
			{
				// Nothing is served, so the session's default forecast address at port 9 on
				// loopback gives the network message and the reload image.
				var screen = LastScreen(session.Run());

				Assert.Contains("label: As-tu payé ton compte cellulaire calvaire, ton internet est à chier...\n", screen);

				Assert.Contains("image reload.png", screen);
			}
		}
	}
}
