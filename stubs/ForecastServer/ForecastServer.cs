// Plain stand-in for the old forecast web service, which can't be had here: it listens on
// 127.0.0.1 and answers GET /forecast/{key}/{latitude},{longitude} with the forecast document of
// the JSON file given at start, its latitude and longitude set from the request and the blocks
// named in "exclude" left out. Any other path gets 404.
// Usage: ForecastServer <forecast.json> [port]   (no port, or 0: a free one; it prints its address)
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ForecastServer
{
	public class ForecastServer : IDisposable
	{
		private static readonly Regex forecastPath = new Regex(@"^/forecast/[^/]+/([^/,]+),([^/,]+)$");

		private readonly JObject forecast;

		private readonly HttpListener listener = new HttpListener();

		public ForecastServer(string forecastFile, int port)
		{
			forecast = JObject.Parse(File.ReadAllText(forecastFile));

			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);

				probe.Start();

				port = ((IPEndPoint)probe.LocalEndpoint).Port;

				probe.Stop();
			}

			BaseAddress = String.Format("http://127.0.0.1:{0}", port);

			listener.Prefixes.Add(BaseAddress + "/");

			listener.Start();

			listener.BeginGetContext(Answer, null);
		}

		public string BaseAddress { get; private set; }

		private void Answer(IAsyncResult result)
		{
			HttpListenerContext context;

			try
			{
				context = listener.EndGetContext(result);
			}
			catch (ObjectDisposedException)
			{
				return;
			}
			catch (HttpListenerException)
			{
				return;
			}

			listener.BeginGetContext(Answer, null);

			var request = context.Request;

			var match = forecastPath.Match(request.Url.AbsolutePath);

			double latitude = 0, longitude = 0;

			using (var response = context.Response)
			{
				if (request.HttpMethod != "GET"
					|| !match.Success
					|| !Double.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
					|| !Double.TryParse(match.Groups[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
				{
					response.StatusCode = 404;

					return;
				}

				var document = (JObject)forecast.DeepClone();

				document["latitude"] = latitude;

				document["longitude"] = longitude;

				foreach (var block in (request.QueryString["exclude"] ?? String.Empty).Split(','))
				{
					document.Remove(block);
				}

				var body = Encoding.UTF8.GetBytes(document.ToString());

				response.ContentType = "application/json; charset=utf-8";

				response.OutputStream.Write(body, 0, body.Length);
			}
		}

		public void Dispose()
		{
			listener.Close();
		}

		public static void Main(string[] args)
		{
			using (var server = new ForecastServer(args[0], args.Length > 1 ? Int32.Parse(args[1]) : 0))
			{
				Console.WriteLine(String.Format("Forecast server stand-in at {0}", server.BaseAddress));

				Console.WriteLine("Press Ctrl+C to stop.");

				System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
			}
		}
	}
}
