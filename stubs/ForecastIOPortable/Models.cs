// Part of the ForecastIOPortable replacement: the forecast models, in the web service's JSON names,
// so that the service's reply and the app's own cache read the same way. Sunrise and sunset are
// Unix seconds in the JSON and DateTimeOffsets at offset zero here.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ForecastIOPortable.Models
{
	public class Forecast
	{
		[JsonProperty("currently")]
		public CurrentDataPoint Currently { get; set; }

		[JsonProperty("daily")]
		public DailyForecast Daily { get; set; }
	}

	public class CurrentDataPoint
	{
		[JsonProperty("icon")]
		public string Icon { get; set; }

		[JsonProperty("temperature")]
		public float Temperature { get; set; }
	}

	public class DailyForecast
	{
		[JsonProperty("data")]
		public List<DayDataPoint> Days { get; set; }
	}

	public class DayDataPoint
	{
		[JsonProperty("icon")]
		public string Icon { get; set; }

		[JsonProperty("temperatureMax")]
		public float MaxTemperature { get; set; }

		[JsonProperty("temperatureMin")]
		public float MinTemperature { get; set; }

		[JsonProperty("sunriseTime"), JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTimeOffset SunriseTime { get; set; }

		[JsonProperty("sunsetTime"), JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTimeOffset SunsetTime { get; set; }
	}
}
