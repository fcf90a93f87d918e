// Working replacement for the ForecastIOPortable client library (not served here): it makes the
// forecast request for real and parses the reply. The service's base address comes from the
// environment variable FORECAST_API_URL (unset: the original service's address).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ForecastIOPortable.Models;
using Newtonsoft.Json;

namespace ForecastIOPortable
{
	public enum Unit
	{
		ca
	}

	public enum Exclude
	{
		Minutely,
		Hourly,
		Alerts,
		Flags
	}

	public class ForecastApi
	{
		private const string DefaultBaseAddress = "https://api.forecast.io";

		private static readonly HttpClient client = new HttpClient();

		private readonly string apiKey;

		public ForecastApi(string apiKey)
		{
			this.apiKey = apiKey;
		}

		public async Task<Forecast> GetWeatherDataAsync(double latitude, double longitude, Unit unit, List<Exclude> excludes)
		{
			var baseAddress = Environment.GetEnvironmentVariable("FORECAST_API_URL");

			if (String.IsNullOrEmpty(baseAddress))
			{
				baseAddress = DefaultBaseAddress;
			}

			var url = String.Format(
				CultureInfo.InvariantCulture,
				"{0}/forecast/{1}/{2},{3}?units={4}&exclude={5}",
				baseAddress.TrimEnd('/'),
				apiKey,
				latitude,
				longitude,
				unit,
				String.Join(",", excludes.Select(exclude => exclude.ToString().ToLowerInvariant())));

			using (var response = await client.GetAsync(url).ConfigureAwait(false))
			{
				response.EnsureSuccessStatusCode();

				return JsonConvert.DeserializeObject<Forecast>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
			}
		}
	}
}
