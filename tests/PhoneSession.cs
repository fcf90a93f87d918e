using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using PhoneHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melbevex.Tests
{
	/// <summary>
	/// One test's phone: its own app storage, the GPS at a position, and forecast servers started
	/// on the sample forecast as the test changes it.
	/// </summary>
	public sealed class PhoneSession : IDisposable
	{
		private readonly string dataFolder = Path.Combine(Path.GetTempPath(), "melbevex-" + Guid.NewGuid().ToString("N"));

		private readonly List<IDisposable> servers = new List<IDisposable>();

		public PhoneSession(string position = "45.5,-73.6")
		{
			Environment.SetEnvironmentVariable("PHONE_DATA_DIR", dataFolder);

			Environment.SetEnvironmentVariable("GEOLOCATOR_POSITION", position);

			Environment.SetEnvironmentVariable("FORECAST_API_URL", "http://127.0.0.1:9");

			HelpersPropertiesAndMethods.DebugEnabled = false;
		}

		public static long Now
		{
			get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
		}

		/// <summary>
		/// Starts the forecast server stand-in on the sample forecast, as changed by edit, and points
		/// the app at it.
		/// </summary>
		public void Serve(Action<JObject> edit = null)
		{
			var forecast = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sample-forecast.json")));

			if (edit != null)
			{
				edit(forecast);
			}

			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");

			File.WriteAllText(file, forecast.ToString());

			var server = new ForecastServer.ForecastServer(file, 0);

			File.Delete(file);

			servers.Add(server);

			Environment.SetEnvironmentVariable("FORECAST_API_URL", server.BaseAddress);
		}

		/// <summary>
		/// Points the app at a server that takes the request and never answers, until stopped.
		/// </summary>
		public static TcpListener ServeNothing()
		{
			var silent = new TcpListener(IPAddress.Loopback, 0);

			silent.Start();

			Environment.SetEnvironmentVariable("FORECAST_API_URL", "http://" + silent.LocalEndpoint);

			return silent;
		}

		/// <summary>
		/// Runs the app from its start to quit on these commands; returns all it printed.
		/// </summary>
		public string Run(params string[] commands)
		{
			var output = new StringWriter();

			using (var phone = new Phone(output))
			{
				phone.Run(new StringReader(String.Join("\n", commands)));
			}

			return output.ToString();
		}

		public static string[] Screens(string output)
		{
			return output.Split("--- screen ---").Skip(1).ToArray();
		}

		public static string LastScreen(string output)
		{
			return Screens(output).Last();
		}

		/// <summary>
		/// The carousel page on the screen shows this image and temperature, and a sentence of the
		/// pool with its accented word apart, then the sentence's remark or one of ExtraSentences.
		/// </summary>
		public static void AssertPage(string screen, string image, string temperature, WeatherSentenceStructure[] pool)
		{
			Assert.Contains("] image " + image + "\n", screen);

			Assert.Contains("label: " + temperature + "\n", screen);

			var lines = screen.Split('\n');

			var spans = lines.SkipWhile(line => line != "text:").Skip(1).TakeWhile(line => line.StartsWith("  ")).Select(line => line.Substring(2)).ToList();

			var accented = spans.FindIndex(span => span.EndsWith(" (accented)"));

			var sentence = String.Join(" ", spans.Select(span => span.EndsWith(" (accented)") ? span.Substring(1, span.Length - 13) : span));

			var extra = lines[Array.IndexOf(lines, "text:") + spans.Count + 1].Substring("label: ".Length);

			Assert.Contains(pool, s => s.Sentence == sentence && s.AccentedWordNumber == accented + 1 && (s.ExtraSentence == extra || s.ExtraSentence == null && ExtraSentences.Sentences.Contains(extra)));
		}

		public void Dispose()
		{
			servers.ForEach(server => server.Dispose());

			if (Directory.Exists(dataFolder))
			{
				Directory.Delete(dataFolder, true);
			}
		}
	}
}
