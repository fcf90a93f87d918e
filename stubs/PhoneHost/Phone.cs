// Plain stand-in for the phone's Xamarin.Forms platform, screen and touch (no Xamarin.Forms
// platform runs here), and the program's start. It sets Xamarin.Forms up as a platform would, runs
// the app on one main thread, prints the visible views of MainPage as text once the app is idle,
// prints and answers alerts, keeps Application.Properties in the settings store and takes commands on
// standard input: tap N, swipe N, sleep, resume, quit.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
	public class Phone : IPlatformServices, IDisposable
	{
		private static readonly TimeSpan IdleTimeout = TimeSpan.FromSeconds(15);

		private static readonly string ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");

		private readonly MainThread mainThread = new MainThread();

		private readonly TextWriter output;

		private readonly List<Tuple<View, TapGestureRecognizer>> tapViews = new List<Tuple<View, TapGestureRecognizer>>();

		private CarouselView carousel;

		private Application app;

		public Phone(TextWriter output)
		{
			this.output = output;

			Device.PlatformServices = this;

			DependencyService.Register<ISystemResourcesProvider, SystemResources>();

			DependencyService.Register<IDeserializer, PropertiesStore>();

			MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, ShowAlert);
		}

		public static void Main()
		{
			using (var phone = new Phone(Console.Out))
			{
				phone.Run(Console.In);
			}
		}

		/// <summary>
		/// Starts the app, then takes one command a line until quit or the end of input.
		/// </summary>
		public void Run(TextReader input)
		{
			Start();

			PrintScreen();

			string line;

			while ((line = input.ReadLine()) != null)
			{
				if (!Command(line))
				{
					return;
				}

				PrintScreen();
			}

			Quit();
		}

		/// <summary>
		/// Does one command: tap N, swipe N, sleep, resume or quit; false once the app has quit.
		/// </summary>
		public bool Command(string line)
		{
			var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

			int number = 0;

			var command = words.Length == 2 && Int32.TryParse(words[1], out number) ? words[0] + " N" : line.Trim();

			switch (command)
			{
			case "quit":
				Quit();
				return false;
			case "sleep":
				mainThread.Invoke(() => app.SendSleep());
				break;
			case "resume":
				mainThread.Invoke(() => app.SendResume());
				break;
			case "tap N" when number >= 1 && number <= tapViews.Count:
				var tapView = tapViews[number - 1];
				mainThread.Invoke(() => tapView.Item2.SendTapped(tapView.Item1));
				break;
			case "swipe N" when carousel != null && number >= 1 && number <= ((IList)carousel.ItemsSource).Count:
				// A finger's swipe ends with the platform setting the carousel's position.
				mainThread.Invoke(() => carousel.Position = number - 1);
				break;
			default:
				output.WriteLine(String.Format("Unknown command: {0} (commands: tap N, swipe N, sleep, resume, quit)", line));
				break;
			}

			return true;
		}

		/// <summary>
		/// Creates the app, shows its MainPage and sends start, as a phone does at launch.
		/// </summary>
		public void Start()
		{
			mainThread.Invoke(() =>
			{
				app = new Melbevex.App();

				Show(app.MainPage);

				app.PropertyChanged += (s, e) =>
				{
					if (e.PropertyName == "MainPage")
					{
						Show(app.MainPage);
					}
				};

				app.SendStart();
			});
		}

		/// <summary>
		/// Sends sleep and waits for Properties to be saved, as a phone does when the app is closed.
		/// </summary>
		private void Quit()
		{
			mainThread.Invoke(() => app.SendSleepAsync()).Wait();

			SpinWait.SpinUntil(() => mainThread.IsIdle, IdleTimeout);
		}

		// A page on the screen is platform-enabled, so that its alerts go out.
		private static void Show(Page page)
		{
			typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(page, true);
		}

		private void ShowAlert(Page page, AlertArguments alert)
		{
			output.WriteLine(String.Format("Alert \"{0}\": {1} [{2}]", alert.Title, alert.Message, alert.Accept ?? alert.Cancel));

			alert.SetResult(alert.Accept != null);
		}

		/// <summary>
		/// Waits, at most 15 s, until the app is idle and no spinner is visible.
		/// </summary>
		public void WaitUntilIdle()
		{
			var watch = Stopwatch.StartNew();

			while (watch.Elapsed < IdleTimeout && !(mainThread.IsIdle && !mainThread.Invoke(() => HasVisibleSpinner(app.MainPage))))
			{
				Thread.Sleep(20);
			}
		}

		private static bool HasVisibleSpinner(Element element)
		{
			var visual = element as VisualElement;

			if (visual != null && !visual.IsVisible)
			{
				return false;
			}

			return element is ActivityIndicator || element.LogicalChildren.Any(HasVisibleSpinner);
		}

		private void PrintScreen()
		{
			WaitUntilIdle();

			output.Write(Screen());
		}

		/// <summary>
		/// The visible views of MainPage, in order; views with a tap gesture are numbered for tap N.
		/// </summary>
		public string Screen()
		{
			return mainThread.Invoke(() =>
			{
				var screen = new StringBuilder("--- screen ---\n");

				tapViews.Clear();

				carousel = null;

				Draw(app.MainPage, screen);

				return screen.Append("--------------\n").ToString();
			});
		}

		private void Draw(Element element, StringBuilder screen)
		{
			var view = element as View;

			if (view != null && !view.IsVisible)
			{
				return;
			}

			var tap = view == null ? null : view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();

			if (tap != null)
			{
				tapViews.Add(Tuple.Create(view, tap));

				screen.AppendFormat("[{0}] ", tapViews.Count);
			}

			if (element is ContentPage)
			{
				Draw(((ContentPage)element).Content, screen);
			}
			else if (element is CarouselView)
			{
				carousel = (CarouselView)element;

				var pages = (IList)carousel.ItemsSource;

				screen.AppendLine(String.Format("carousel page {0} of {1}:", carousel.Position + 1, pages.Count));

				var page = (View)carousel.ItemTemplate.CreateContent();

				page.BindingContext = pages[carousel.Position];

				Draw(page, screen);
			}
			else if (element is Layout)
			{
				foreach (var child in ((Layout)element).Children)
				{
					Draw(child, screen);
				}
			}
			else if (element is Image)
			{
				var file = ((FileImageSource)((Image)element).Source).File;

				screen.AppendLine(String.Format("image {0}{1}", file, File.Exists(Path.Combine(ResourcesFolder, file)) ? String.Empty : " (not in Resources)"));
			}
			else if (element is Label && ((Label)element).FormattedText != null)
			{
				screen.AppendLine("text:");

				foreach (var span in ((Label)element).FormattedText.Spans)
				{
					var accented = span.FontAttributes == (FontAttributes.Bold | FontAttributes.Italic) && span.ForegroundColor == Color.Red;

					screen.AppendLine(String.Format(accented ? "  *{0}* (accented)" : "  {0}", span.Text.TrimStart('\n')));
				}
			}
			else if (element is Label)
			{
				screen.AppendLine(String.Format("label: {0}", ((Label)element).Text));
			}
			else if (element is ActivityIndicator)
			{
				screen.AppendLine("spinner");
			}
			else if (element is BoxView)
			{
				screen.AppendLine(((BoxView)element).Opacity == 1 ? "dot (current)" : "dot");
			}
		}

		public void Dispose()
		{
			MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);

			mainThread.Dispose();
		}

		// IPlatformServices: what the app's Xamarin.Forms code asks of the platform.

		public bool IsInvokeRequired
		{
			get { return !mainThread.IsCurrent; }
		}

		public void BeginInvokeOnMainThread(Action action)
		{
			mainThread.Post(state => action(), null);
		}

		public Assembly[] GetAssemblies()
		{
			return AppDomain.CurrentDomain.GetAssemblies();
		}

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			// Default, Micro, Small, Medium, Large, Body, Header, Title, Subtitle, Caption
			return new double[] { 14, 10, 12, 16, 20, 14, 24, 22, 18, 12 }[(int)size];
		}

		public string RuntimePlatform
		{
			get { return Device.Android; }
		}

		public OSAppTheme RequestedTheme
		{
			get { return OSAppTheme.Light; }
		}

		public Ticker CreateTicker()
		{
			throw new NotSupportedException();
		}

		public string GetHash(string input)
		{
			throw new NotSupportedException();
		}

		public string GetMD5Hash(string input)
		{
			throw new NotSupportedException();
		}

		public Color GetNamedColor(string name)
		{
			throw new NotSupportedException();
		}

		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			throw new NotSupportedException();
		}

		public IIsolatedStorageFile GetUserStoreForApplication()
		{
			throw new NotSupportedException();
		}

		public void OpenUriAction(Uri uri)
		{
			throw new NotSupportedException();
		}

		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			throw new NotSupportedException();
		}

		public void QuitApplication()
		{
			throw new NotSupportedException();
		}

		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			throw new NotSupportedException();
		}
	}

	internal class SystemResources : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources()
		{
			return new ResourceDictionary();
		}
	}

	/// <summary>
	/// Application.Properties, kept under one key of the phone's settings store.
	/// </summary>
	internal class PropertiesStore : IDeserializer
	{
		private const string PropertiesKey = "applicationProperties";

		public Task<IDictionary<string, object>> DeserializePropertiesAsync()
		{
			return Task.FromResult<IDictionary<string, object>>(CrossSettings.Current.GetValueOrDefault(PropertiesKey, new Dictionary<string, object>()));
		}

		public Task SerializePropertiesAsync(IDictionary<string, object> properties)
		{
			CrossSettings.Current.AddOrUpdateValue(PropertiesKey, properties);

			return Task.FromResult(true);
		}
	}

	/// <summary>
	/// The phone's main (UI) thread: posted work runs there in order, and the app's awaits come back
	/// to it. It is idle when nothing is queued or running and no async void method is pending.
	/// </summary>
	internal class MainThread : SynchronizationContext, IDisposable
	{
		private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

		private readonly Thread thread;

		private int busy;

		public MainThread()
		{
			thread = new Thread(Run) { IsBackground = true, Name = "main" };

			thread.Start();
		}

		public bool IsCurrent
		{
			get { return Thread.CurrentThread == thread; }
		}

		public bool IsIdle
		{
			get { return Volatile.Read(ref busy) == 0; }
		}

		private void Run()
		{
			SetSynchronizationContext(this);

			foreach (var action in queue.GetConsumingEnumerable())
			{
				action();

				Interlocked.Decrement(ref busy);
			}
		}

		public override void Post(SendOrPostCallback d, object state)
		{
			Interlocked.Increment(ref busy);

			queue.Add(() => d(state));
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			Invoke(() => { d(state); return true; });
		}

		public override void OperationStarted()
		{
			Interlocked.Increment(ref busy);
		}

		public override void OperationCompleted()
		{
			Interlocked.Decrement(ref busy);
		}

		public void Invoke(Action action)
		{
			Invoke(() => { action(); return true; });
		}

		/// <summary>
		/// Runs the function on the main thread and waits for its result.
		/// </summary>
		public T Invoke<T>(Func<T> function)
		{
			if (IsCurrent)
			{
				return function();
			}

			var result = new TaskCompletionSource<T>();

			Post(state =>
			{
				try
				{
					result.SetResult(function());
				}
				catch (Exception ex)
				{
					result.SetException(ex);
				}
			}, null);

			return result.Task.GetAwaiter().GetResult();
		}

		public void Dispose()
		{
			queue.CompleteAdding();
		}
	}
}
