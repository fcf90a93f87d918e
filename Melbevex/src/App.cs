/*
 * Runs the Xamarin.Forms app: a loading page is shown first, then a location fix and a forecast
 * replace it with a carousel of weather sentences. OnStart and OnResume attach handlers to the GPS
 * singleton and to a ForecastIO object before RefreshWeather runs, because cache-load, location
 * and download failures report back through those events. RefreshWeather either reuses a cached
 * forecast under an hour old or asks GPS for a position. ForecastIO listens for that position,
 * downloads a forecast and raises ForecastChanged, which builds the carousel pages. The failure
 * handlers restore the kept default page with an error and a reload button, and OnSleep detaches
 * everything and saves the debug flag that the constructor reads back.
 */
using System;

using Xamarin.Forms;
using ForecastIOPortable.Models;
using System.Collections.ObjectModel;

namespace Melbevex
{
	public class App : Application
	{
		/// <summary>
		/// Key in Properties for the debug flag: OnSleep writes it and the constructor reads it
		/// back on the next start.
		/// </summary>
		private const string debugEnabledProperty = "debugEnabledProperty";

		private GPS gps;

		private ForecastIO fio;

		Label label;

		Image backgroundImage;

		Image reloadImage;

		ActivityIndicator activityIndicator;

		/// <summary>
		/// Kept after the carousel replaces MainPage, so both failure handlers can switch back to
		/// it and reuse its label, spinner and reload image.
		/// </summary>
		Page defaultPage;

		private Random rnd;

		/// <summary>
		/// Counts label taps toward the debug toggle; it goes back to zero on the fifth tap and is
		/// not saved between runs.
		/// </summary>
		private int NumberOfLabelTaps = 0;

		/// <summary>
		/// Rebuilt as a new collection on every ForecastChanged call and handed to a new carousel.
		/// </summary>
		private ObservableCollection<Melbevex.Classes.CarouselContent> pages;

		public App()
		{	
			// The root page of your application
			MainPage = defaultPage = GetDefaultPage ();

			// Set DebugEnabled if needed
			if (Properties.ContainsKey(debugEnabledProperty))
			{
				// The cast expects a bool, which is what OnSleep stores under this key.
				HelpersPropertiesAndMethods.DebugEnabled = (bool)Properties [debugEnabledProperty];

				// Only a stored true shows the debug dialog at startup; a stored false just
				// restores the flag.
				if(HelpersPropertiesAndMethods.DebugEnabled)
				{
					HelpersPropertiesAndMethods.ShowDebugDialog();					
				}
			}
		}

		protected override void OnStart()
		{
			// Created here and not recreated on resume, so one generator serves every sentence
			// draw across sleep and resume.
			rnd = new Random ();

			gps = GPS.Instance;

			gps.GpsUnavailable += GpsUnavailable;

			// The ForecastIO constructor subscribes this object to the GPS singleton's accuracy
			// event, so the GetGps call in RefreshWeather ends in a download.
			fio = new ForecastIO ();

			fio.ForecastChanged += ForecastChanged;

			fio.ForecastUnavailable += ForecastUnavailable;

			// Runs after both subscriptions so that a failing cache load or location request
			// already reaches the page.
			RefreshWeather ();
		}

		/// <summary>
		/// Dropping fio and gps lets OnResume tell that it must create and subscribe them again;
		/// detaching first keeps App's handlers from being attached twice to the GPS singleton.
		/// </summary>
		protected override void OnSleep()
		{
			if (fio != null) 
			{
				fio.ForecastChanged -= ForecastChanged;

				fio.ForecastUnavailable -= ForecastUnavailable;

				fio = null;
			}

			if (gps != null) 
			{
				gps.GpsUnavailable -= GpsUnavailable;

				gps = null;
			}

			// Saved on each sleep so a toggle made with the five taps survives a restart.
			Properties[debugEnabledProperty] = HelpersPropertiesAndMethods.DebugEnabled;
		}

		protected override void OnResume()
		{			
			if (gps == null) 
			{
				gps = GPS.Instance;

				gps.GpsUnavailable += GpsUnavailable;
			}

			if (fio == null) 
			{
				fio = new ForecastIO ();

				fio.ForecastChanged += ForecastChanged;

				fio.ForecastUnavailable += ForecastUnavailable;
			}
				
			// A true result also loads the cached forecast into fio.result but leaves the screen
			// as it is; only an expired or missing cache starts a new request.
			if (!fio.OldForecastIsValid()) 
			{
				RefreshWeather ();
			}
		}

		/// <summary>
		/// Builds the loading page on a proportional AbsoluteLayout: with AbsoluteLayoutFlags.All
		/// each Rectangle holds fractions of the layout, an X or Y of 0.5 centres the child, and 1
		/// puts it against the right or bottom edge.
		/// </summary>
		private Page GetDefaultPage()
		{
			backgroundImage = new Image 
			{
				Source = ImageSource.FromFile("fadingbackground.jpg"),
				Aspect = Aspect.AspectFill
			};

			AbsoluteLayout.SetLayoutFlags(backgroundImage, AbsoluteLayoutFlags.All);

			// Position 0,0 with size 1,1 stretches the background over the whole layout.
			AbsoluteLayout.SetLayoutBounds(backgroundImage, new Rectangle(0, 0, 1, 1));


			activityIndicator = new ActivityIndicator 
			{
				IsRunning = true,
				IsVisible = true,
				Color = Color.Blue
			};

			AbsoluteLayout.SetLayoutFlags(activityIndicator, AbsoluteLayoutFlags.All);

			// A spinner one tenth of the layout wide and tall, centred horizontally and placed 30%
			// down.
			AbsoluteLayout.SetLayoutBounds(activityIndicator, new Rectangle(0.5, 0.3, .1, .1));


			label = new Label 
			{
				Text = "Heille Melbevex, quel temps qu'il fait?",
				FontSize = Device.GetNamedSize (NamedSize.Large, typeof(Label)),
				TextColor = Color.Black,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
			};

			AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.All);

			// Full width and 30% of the height, centred vertically.
			AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0.5, 0.5, 1, 0.3));

			var labelTapGestureRecognizer = new TapGestureRecognizer();
			// Example: taps one to four only log the count; the fifth flips DebugEnabled, shows
			// the dialog and resets the count, so the sixth tap counts as one again.
			labelTapGestureRecognizer.Tapped += (s, e) => {
				this.NumberOfLabelTaps++;

				HelpersPropertiesAndMethods.Debug(String.Format("Label tapped {0} times", this.NumberOfLabelTaps));

				if(this.NumberOfLabelTaps >= 5)
				{
					HelpersPropertiesAndMethods.DebugEnabled = !HelpersPropertiesAndMethods.DebugEnabled;

					HelpersPropertiesAndMethods.ShowDebugDialog();

					this.NumberOfLabelTaps = 0;
				}
			};
			label.GestureRecognizers.Add(labelTapGestureRecognizer);


			reloadImage = new Image 
			{
				Source = ImageSource.FromFile("reload.png"),
				Aspect = Aspect.Fill,
				WidthRequest = 30,
				HeightRequest = 30,
				IsVisible = false
			};

			AbsoluteLayout.SetLayoutFlags(reloadImage, AbsoluteLayoutFlags.All);

			// A tenth-size box pinned to the bottom-right corner.
			AbsoluteLayout.SetLayoutBounds(reloadImage, new Rectangle(1, 1, .1, .1));

			var imageTapGestureRecognizer = new TapGestureRecognizer();
			// The image stays hidden until a failure handler shows it; a tap puts the default page
			// back into its loading state before asking for weather again.
			imageTapGestureRecognizer.Tapped += (s, e) => {
				RefreshScreen();

				RefreshWeather ();
			};
			reloadImage.GestureRecognizers.Add(imageTapGestureRecognizer);


			AbsoluteLayout absLayout = new AbsoluteLayout 
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,

				VerticalOptions = LayoutOptions.FillAndExpand,
			};

			// Children are drawn in insertion order, so the background is at the bottom and the
			// reload image sits on top.
			absLayout.Children.Add (backgroundImage);

			absLayout.Children.Add (activityIndicator);

			absLayout.Children.Add (label);

			absLayout.Children.Add (reloadImage);


			return new ContentPage 
			{
				Content = absLayout
			};
		}

		/// <summary>
		/// Lays a sentence out one word per line: each space-separated word becomes a span,
		/// prefixed with a newline unless it is the first, and the word at the 1-based position
		/// accented is red, bold and italic. For "Fait crissement beau" with accented 3, three
		/// lines come out and only the third is red; an accented of 0 or past the last word
		/// highlights nothing, and two spaces in a row yield an empty word, hence a blank line.
		/// </summary>
		private FormattedString FormatThisString(string sentence, int accented)
		{
			var words = sentence.Split(' ');

			FormattedString labelFormattedText = new FormattedString();

			int wordNumber = 0;

			foreach(var word in words)
			{
				wordNumber = wordNumber + 1;

				if(wordNumber == accented)
				{
					labelFormattedText.Spans.Add(new Span 
					{
						Text = (wordNumber == 1 ? string.Empty : "\n") + word,
						ForegroundColor = Color.Red,
						FontSize = 50,
						FontAttributes = FontAttributes.Bold | FontAttributes.Italic
					});
				}
				else
				{
					labelFormattedText.Spans.Add(new Span 
					{
						Text = (wordNumber == 1 ? string.Empty : "\n") + word,
						FontSize = 50
					});
				}
			}

			return labelFormattedText;
		}

		/// <summary>
		/// Puts the default page back into its loading state; the default text is the same greeting
		/// the label starts with.
		/// </summary>
		private void RefreshScreen(String labelText = "Heille Melbevex, quel temps qu'il fait?")
		{
			label.Text = labelText;

			activityIndicator.IsVisible = true;

			reloadImage.IsVisible = false;
		}

		/// <summary>
		/// A valid cache goes straight to ForecastChanged without any event; otherwise the chain is
		/// GetGps, then the GPS accuracy event handled inside ForecastIO, the download, and the
		/// ForecastChanged event.
		/// </summary>
		private void RefreshWeather()
		{
			// Did get a forecast in the last hour already ?
			var oldForecastIsValid = fio.OldForecastIsValid();

			HelpersPropertiesAndMethods.Debug(String.Format("OldForecastIsValid: {0}", oldForecastIsValid));

			if (oldForecastIsValid) 
			{
				// fio.result was just filled from the cache by OldForecastIsValid.
				ForecastChanged(this, new ForecastEventArgs(fio.result));
			}
			else
			{
				gps.GetGps();
			}
		}

		/// <summary>
		/// Builds up to four pages in order: current conditions, then days 0, 1 and 2 when at least
		/// three days are present, skipping any entry for which no sentence list matched. The
		/// default page's label and spinner are reset behind the new page, so they are not left in
		/// the loading state if a failure handler brings that page back.
		/// </summary>
		private void ForecastChanged(object sender, ForecastEventArgs e)
		{
			// Null event data is ignored and the current page stays.
			if (e == null)
			{
				return;
			}

			var forecast = e.Forecast;

			label.Text = string.Empty;

			activityIndicator.IsVisible = false;

			pages = new ObservableCollection<Classes.CarouselContent>();

			// Current conditions pass a single temperature, so the min keeps its -1000 default and
			// the page shows one value.
			Melbevex.Classes.CarouselContent content = PopulateCarouselContent (forecast.Currently.Icon, forecast.Currently.Temperature);

			if (content != null) 
			{
				pages.Add(content);
			}

			// Reads fio.result while the pages use e.Forecast; on both paths that reach this
			// handler they are the same object.
			if(fio.result.Daily.Days.Count >= 3)
			{
				Melbevex.Classes.CarouselContent content2 = PopulateCarouselContent (forecast.Daily.Days [0].Icon, forecast.Daily.Days [0].MaxTemperature, forecast.Daily.Days [0].MinTemperature);

				Melbevex.Classes.CarouselContent content3 = PopulateCarouselContent (forecast.Daily.Days [1].Icon, forecast.Daily.Days [1].MaxTemperature, forecast.Daily.Days [1].MinTemperature);

				Melbevex.Classes.CarouselContent content4 = PopulateCarouselContent (forecast.Daily.Days [2].Icon, forecast.Daily.Days [2].MaxTemperature, forecast.Daily.Days [2].MinTemperature);

				if (content2 != null) 
				{
					pages.Add(content2);
				}

				if (content3 != null) 
				{
					pages.Add(content3);
				}

				if (content4 != null) 
				{
					pages.Add(content4);
				}
			}

			var carousel = new DotCarousel.Carousel(pages);

			// Each forecast replaces MainPage with a new page, while defaultPage still holds the
			// loading page.
			MainPage = new ContentPage 
			{
				Content = carousel
			};
		}

		/// <summary>
		/// Builds one carousel page, or returns null when no sentence list applies. A
		/// temperatureMin of -1000 marks current conditions; any other value marks a daily
		/// forecast, whose icon is forced to its day form.
		/// </summary>
		private Melbevex.Classes.CarouselContent PopulateCarouselContent (String icon, float temperatureMax, float temperatureMin = -1000f)
		{
			if((int)temperatureMin != -1000)
			{
				icon = icon.Replace ("night", "day");
			}

			// For a current night icon, today's sunrise and sunset decide whether the day image is
			// used instead; the Days.Count check guards the Days[0] read.
			if (
				icon.Contains("night")
				&&
				fio.result.Daily.Days.Count > 0
			) 
			{
				DayDataPoint today = fio.result.Daily.Days [0];

				TimeSpan now = DateTime.Now.ToLocalTime().TimeOfDay;

				TimeSpan sunriseTime = today.SunriseTime.DateTime.ToLocalTime().TimeOfDay;

				TimeSpan sunsetTime = today.SunsetTime.DateTime.ToLocalTime().TimeOfDay;

				// Only times of day are compared, so dates are ignored. A positive
				// minutesFromSunrise means sunrise is still ahead; a positive minutesFromSunset
				// means sunset has passed.
				double minutesFromSunrise = (sunriseTime - now).TotalMinutes;

				double minutesFromSunset = (now - sunsetTime).TotalMinutes;

				HelpersPropertiesAndMethods.Debug (String.Format ("now: {0}", now));

				HelpersPropertiesAndMethods.Debug (String.Format ("sunriseTime: {0} minutesFromSunrise: {1}", sunriseTime, minutesFromSunrise));

				HelpersPropertiesAndMethods.Debug (String.Format ("sunsetTime: {0} minutesFromSunset: {1}", sunsetTime, minutesFromSunset));


				// Day is used from two hours before sunrise to 15 minutes after it, and from two
				// hours before sunset to 15 minutes after it. Example: with sunset at 20:00, a
				// time of 20:10 gives minutesFromSunset 10, so day; 20:30 gives 30, so night
				// stays.
				if ((minutesFromSunrise > -15 && minutesFromSunrise < 120) || (minutesFromSunset > -120 && minutesFromSunset < 15)) 
				{
					icon = icon.Replace ("night", "day");
				}
			}
				
			WeatherSentenceStructure[] selectedSentences = null;

			HelpersPropertiesAndMethods.Debug (String.Format ("icon: {0}", icon));

			// An icon with no case leaves selectedSentences null, so unless a temperature rule
			// below picks a list, no page is made.
			switch (icon) 
			{
			case "clear-day":
				// The cast truncates: 10.9 becomes 10, which is not above 10, so the
				// low-temperature list is used.
				if ((int)temperatureMax > 10) 
				{
					selectedSentences = ClearDay.Sentences;
				}
				else
				{
					selectedSentences = ClearDayLowTemp.Sentences;
				}
				break;
			case "clear-night":
				selectedSentences = ClearNight.Sentences;
				break;
			case "rain":
				selectedSentences = Rain.Sentences;
				break;
			case "snow":
				selectedSentences = Snow.Sentences;
				break;
			case "sleet":
				selectedSentences = Sleet.Sentences;
				break;
			case "wind":
				selectedSentences = Wind.Sentences;
				break;
			case "fog":
				selectedSentences = Fog.Sentences;
				break;
			case "cloudy":
				selectedSentences = Cloudy.Sentences;
				break;
			case "partly-cloudy-day":
				selectedSentences = PartlyCloudyDay.Sentences;
				break;
			case "partly-cloudy-night":
				selectedSentences = PartlyCloudyNight.Sentences;
				break;
			case "hail":
				selectedSentences = Hail.Sentences;
				break;
			case "thunderstorm":
				selectedSentences = Thunderstorm.Sentences;
				break;
			case "tornado":
				selectedSentences = Tornado.Sentences;
				break;
			default:           
				break;
			}

			// Above 30 after truncation, a coin flip (Next(2) gives 0 or 1) swaps whatever list
			// was chosen for the Hot list; the icon and its image stay the same.
			if ((int)temperatureMax > 30) 
			{
				var sentencesNumber = rnd.Next (2); 

				if (sentencesNumber == 1) 
				{
					selectedSentences = Hot.Sentences;
				}
			}

			// The same coin flip picks the Cold list below -10; -1000, the value that marks a
			// missing min, is excluded.
			if ((int)temperatureMax < -10 && (int)temperatureMax != -1000) 
			{
				var sentencesNumber = rnd.Next (2); 

				if (sentencesNumber == 1) 
				{
					selectedSentences = Cold.Sentences;
				}
			}

			if (selectedSentences != null) 
			{
				int numberOfSentences = selectedSentences.Length;

				// Next(n) returns 0 to n-1, so every entry is equally likely. The lists must hold
				// at least one entry, because Next(0) returns 0 and indexing an empty array
				// throws.
				var randomSentence = rnd.Next (numberOfSentences);

				var weatherSentence = selectedSentences [randomSentence];

				HelpersPropertiesAndMethods.Debug (String.Format ("Sentence: {0}", weatherSentence.Sentence));

				HelpersPropertiesAndMethods.Debug (String.Format ("ExtraSentence: {0}", weatherSentence.ExtraSentence));

				HelpersPropertiesAndMethods.Debug (String.Format ("ExtraSentence == null: {0}", weatherSentence.ExtraSentence == null));

				String currentTemp = null;				

				// Examples: a current 21.4 shows "21°", and a day of 25.6 and 12.2 shows
				// "26°/12°". Math.Round rounds halves to even, so 24.5 shows 24.
				if ((int)temperatureMin == -1000) 
				{
					currentTemp = String.Format ("{0}°", Math.Round(temperatureMax, 0));
				} 
				else 
				{
					currentTemp = String.Format ("{0}°/{1}°", Math.Round(temperatureMax, 0), Math.Round(temperatureMin, 0));
				}

				String extraSentence = weatherSentence.ExtraSentence;

				// Sentences without their own extra line borrow a random one from ExtraSentences.
				if (extraSentence == null) 
				{
					var extraSentences = ExtraSentences.Sentences;

					numberOfSentences = extraSentences.Length;

					randomSentence = rnd.Next (numberOfSentences);

					extraSentence = extraSentences [randomSentence];
				}

				// Image files are named after the icon without hyphens; for example,
				// partly-cloudy-day loads partlycloudyday.png.
				string imageName = icon.Replace ("-", string.Empty);

				HelpersPropertiesAndMethods.Debug (String.Format ("imageName: {0}", imageName));

				// TemperatureFontSize drops 2 points per character: "21°" (3 characters) gives 60,
				// and "26°/12°" (7) gives 52.
				var newPage = new Melbevex.Classes.CarouselContent 
					{
						WeatherImageSource = ImageSource.FromFile(String.Format("{0}.png", imageName)),
						Sentence = FormatThisString(weatherSentence.Sentence, weatherSentence.AccentedWordNumber),
						ExtraSentence = extraSentence,
						Temperature = currentTemp,
						TemperatureFontSize = 66 - (currentTemp.Length * 2)
					};

				return newPage;
			}

			return null;
		}

		/// <summary>
		/// Shows the user-facing error on the default page, brought back over a carousel that a stale
		/// resume left showing, and the raw message too when debug is on, then reveals the reload button.
		/// </summary>
		private void ForecastUnavailable(object sender, ForecastEventArgs e)
		{
			MainPage = defaultPage;

			label.Text = e.ErrorString;

			if(HelpersPropertiesAndMethods.DebugEnabled)
			{
				Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Erreur", e.OriginalErrorString, "OK");
			}

			activityIndicator.IsVisible = false;

			reloadImage.IsVisible = true;
		}

		/// <summary>
		/// Handles location failures the same way ForecastUnavailable handles forecast failures;
		/// GetGps raises it when geolocation is off, when the position is null or when the request
		/// throws.
		/// </summary>
		private void GpsUnavailable(object sender, GpsEventArgs e)
		{
			MainPage = defaultPage;

			label.Text = e.ErrorString;

			if(HelpersPropertiesAndMethods.DebugEnabled)
			{
				Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Erreur", e.OriginalErrorString, "OK");
			}

			activityIndicator.IsVisible = false;

			reloadImage.IsVisible = true;
		}
	}
}
