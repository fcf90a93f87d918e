// Working replacement for the phone's settings store (the Plugin.Settings package, not served
// here): values are kept as JSON in settings.json in the folder named by PHONE_DATA_DIR (unset: a
// Melbevex folder under the user's local application data), read on each get and written on each
// set, so that a restart sees them.
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
	public interface ISettings
	{
		T GetValueOrDefault<T>(string key, T defaultValue);

		bool AddOrUpdateValue<T>(string key, T value);
	}
}

namespace Plugin.Settings
{
	public static class CrossSettings
	{
		public static ISettings Current { get; } = new FileSettings();
	}

	internal class FileSettings : ISettings
	{
		private static readonly object fileLock = new object();

		private static string FilePath
		{
			get
			{
				var folder = Environment.GetEnvironmentVariable("PHONE_DATA_DIR");

				if (String.IsNullOrEmpty(folder))
				{
					folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Melbevex");
				}

				return Path.Combine(folder, "settings.json");
			}
		}

		// Dates stay strings when the file is read, so that ToObject gives back the stored instant.
		private static JObject Read()
		{
			var path = FilePath;

			if (!File.Exists(path))
			{
				return new JObject();
			}

			return JsonConvert.DeserializeObject<JObject>(File.ReadAllText(path), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
		}

		public T GetValueOrDefault<T>(string key, T defaultValue)
		{
			lock (fileLock)
			{
				JToken value;

				return Read().TryGetValue(key, out value) ? value.ToObject<T>() : defaultValue;
			}
		}

		public bool AddOrUpdateValue<T>(string key, T value)
		{
			lock (fileLock)
			{
				var values = Read();

				values[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);

				Directory.CreateDirectory(Path.GetDirectoryName(FilePath));

				File.WriteAllText(FilePath, values.ToString());

				return true;
			}
		}
	}
}
