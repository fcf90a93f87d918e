// Device stand-in for the phone's GPS (the Plugin.Geolocator package, not served here): the position
// comes from the environment variable GEOLOCATOR_POSITION ("latitude,longitude"), read when asked.
// Unset or empty means the GPS is off; a value that is not a position means the GPS gets no fix.
using System;
using System.Globalization;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
	public class Position
	{
		public double Latitude { get; set; }

		public double Longitude { get; set; }
	}

	public interface IGeolocator
	{
		bool IsGeolocationEnabled { get; }

		double DesiredAccuracy { get; set; }

		Task<Position> GetPositionAsync(int timeoutMilliseconds);
	}
}

namespace Plugin.Geolocator
{
	public static class CrossGeolocator
	{
		public static IGeolocator Current { get; } = new EnvironmentGeolocator();
	}

	internal class EnvironmentGeolocator : IGeolocator
	{
		private const string PositionVariable = "GEOLOCATOR_POSITION";

		public bool IsGeolocationEnabled
		{
			get { return !String.IsNullOrEmpty(Environment.GetEnvironmentVariable(PositionVariable)); }
		}

		public double DesiredAccuracy { get; set; }

		public Task<Position> GetPositionAsync(int timeoutMilliseconds)
		{
			var parts = (Environment.GetEnvironmentVariable(PositionVariable) ?? String.Empty).Split(',');

			double latitude = 0, longitude = 0;

			if (parts.Length != 2
				|| !Double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
				|| !Double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
			{
				return Task.FromException<Position>(new TimeoutException(String.Format("No GPS fix within {0} ms", timeoutMilliseconds)));
			}

			return Task.FromResult(new Position { Latitude = latitude, Longitude = longitude });
		}
	}
}
