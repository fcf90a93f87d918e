/*
 * Builds a swipeable forecast view as layers in an AbsoluteLayout: a full-size background image, a
 * CarouselView over the top 95 percent, and a day label plus a row of dots in the bottom 5
 * percent. Each CarouselContent becomes one page through a DataTemplate that binds its properties
 * by name. Swiping raises PositionChanged, which pageChanged turns into the day label text and the
 * dot opacities; tapping a dot moves the carousel to that dot's index.
 */
using Xamarin.Forms;
using System;
using System.Collections.ObjectModel;
using Melbevex.Classes;

namespace Melbevex.DotCarousel
{
  public class Carousel : AbsoluteLayout
  {
    DotButtonsLayout dotLayout;
    CarouselView carousel;
    Label dayLabel;
    /// <summary>
    /// Names for page indexes 0 to 3; later pages leave the label as it was.
    /// </summary>
    string[] days = {"Drette là", "Tantôt", "Demain", "Après-demain"};
    /// <summary>
    /// One counter for the whole carousel, since every page's tap handler updates this field;
    /// swiping never resets it.
    /// </summary>
    int NumberOfWeatherImageTaps;

  /// <summary>
  /// Initializes a new instance of the <see cref="Melbevex.DotCarousel.Carousel"/> class.
  /// </summary>
  /// <param name="pages">The pages to display in the carousel</param>
    public Carousel(ObservableCollection<CarouselContent> pages)
    {

      HorizontalOptions = LayoutOptions.FillAndExpand;
      VerticalOptions = LayoutOptions.FillAndExpand;

      // Carousel
      carousel = new CarouselView();
      carousel.HorizontalOptions = LayoutOptions.FillAndExpand;
      carousel.VerticalOptions = LayoutOptions.FillAndExpand;

      // Runs whenever the CarouselView needs a page view; the string binding paths below must
      // match CarouselContent's property names, or that value is never shown.
      DataTemplate dataTemplate = new DataTemplate(() =>
      {
        StackLayout pageContainer = new StackLayout();
        pageContainer.HorizontalOptions = LayoutOptions.FillAndExpand;
        pageContainer.VerticalOptions = LayoutOptions.FillAndExpand;
        // Device.OnPlatform takes iOS, Android and Windows Phone values in that order: top padding
        // is 20 on iOS and 5 elsewhere.
        pageContainer.Padding = new Thickness(10, Device.OnPlatform(20, 5, 5), 10, 10);

        StackLayout topStackLayout = new StackLayout();
        topStackLayout.Orientation = StackOrientation.Horizontal;
        topStackLayout.VerticalOptions = LayoutOptions.Start;

        Image image = new Image
        {
          WidthRequest = 92,
          HeightRequest = 92,
          VerticalOptions = LayoutOptions.CenterAndExpand
        };
        image.SetBinding(Image.SourceProperty, "WeatherImageSource");

        var imageTap = new TapGestureRecognizer();
        imageTap.Tapped += (s, e) =>
          { 
            NumberOfWeatherImageTaps++;
            HelpersPropertiesAndMethods.Debug("Weather image tapped " + NumberOfWeatherImageTaps + " times");
            // Taps add up across pages with no time limit; the fifth flips DebugEnabled, shows the
            // dialog and restarts the count, so ten taps restore the flag.
            if (NumberOfWeatherImageTaps >= 5)
            {
              HelpersPropertiesAndMethods.DebugEnabled = !HelpersPropertiesAndMethods.DebugEnabled;
              HelpersPropertiesAndMethods.ShowDebugDialog();
              NumberOfWeatherImageTaps = 0;
            }
          };
        image.GestureRecognizers.Add(imageTap);

        Label tempLabel = new Label
        {
          FontSize = 60,
          TextColor = Color.Black,
          HorizontalOptions = LayoutOptions.EndAndExpand,
          HorizontalTextAlignment = TextAlignment.End,
          VerticalOptions = LayoutOptions.CenterAndExpand,
          VerticalTextAlignment = TextAlignment.Center
        };
        tempLabel.SetBinding(Label.TextProperty, "Temperature");
        // Once bound, this replaces the FontSize of 60 set above with the item's
        // TemperatureFontSize.
        tempLabel.SetBinding(Label.FontSizeProperty, "TemperatureFontSize");

        topStackLayout.Children.Add(image);
        topStackLayout.Children.Add(tempLabel);

        Label sentenceLabel = new Label
        {
          TextColor = Color.Black,
          VerticalOptions = LayoutOptions.EndAndExpand
        };
        sentenceLabel.SetBinding(Label.FormattedTextProperty, "Sentence");

        var extraSentenceLabel = new Label()
        {
          FontSize = 12,
          TextColor = Color.Black,
          VerticalOptions = LayoutOptions.End
        };
        extraSentenceLabel.SetBinding(Label.TextProperty, "ExtraSentence");

        pageContainer.Children.Add(topStackLayout);
        pageContainer.Children.Add(sentenceLabel);
        pageContainer.Children.Add(extraSentenceLabel);

        return pageContainer;
      });

      carousel.ItemsSource = pages;
      carousel.ItemTemplate = dataTemplate;
      carousel.PositionChanged += (s, e) => pageChanged(s, new SelectedPositionChangedEventArgs(e.CurrentPosition));

      Image backgroundImage = new Image()
      {
        Source = ImageSource.FromFile("fadingbackground.jpg"),
        Aspect = Aspect.Fill
      };
      AbsoluteLayout.SetLayoutFlags(backgroundImage, AbsoluteLayoutFlags.All);
      AbsoluteLayout.SetLayoutBounds(backgroundImage, new Rectangle(0,0,1, 1));


      Children.Add(backgroundImage);
      Children.Add(carousel);

      // AbsoluteLayoutFlags.All makes every bound proportional, so the carousel spans the full
      // width and the top 95 percent; the bottom 5 percent shows the background under the label
      // and dots.
      AbsoluteLayout.SetLayoutBounds(carousel, new Rectangle(0, 0, 1, 0.95));
      AbsoluteLayout.SetLayoutFlags(carousel,AbsoluteLayoutFlags.All);

      // Days text
      StackLayout textStackLayout = new StackLayout();
      textStackLayout.Padding = new Thickness(0, 0, 10, 0);
      dayLabel = new Label()
      {
        Text = days[0],
        FontSize = 15,
        TextColor = Color.Black,
        Opacity = 0.5,
        HorizontalOptions = LayoutOptions.EndAndExpand,
        HorizontalTextAlignment = TextAlignment.End
      };

      textStackLayout.Children.Add(dayLabel);
      // A proportional X of 1 right-aligns the box: with width 0.5 it starts at half the layout's
      // width, so the label takes the right half of the bottom strip.
      AbsoluteLayout.SetLayoutBounds(textStackLayout, new Rectangle(1,1,0.5, 0.05));
      AbsoluteLayout.SetLayoutFlags(textStackLayout,AbsoluteLayoutFlags.All);

      Children.Add(textStackLayout);

      // Dot stuff
      dotLayout = new DotButtonsLayout(pages.Count, Color.Black, 10);
      foreach (DotButton dot in dotLayout.dots) {
        dot.Clicked += dotClicked;
      }
      Children.Add(dotLayout);
      AbsoluteLayout.SetLayoutBounds(dotLayout, new Rectangle(0,1,1,0.05));
      AbsoluteLayout.SetLayoutFlags(dotLayout,AbsoluteLayoutFlags.All);

    }

    /// <summary>
    /// Handler for event change
    /// </summary>
    /// <param name="sender">The object responsible for the event</param>
    /// <param name="e">Event parameters</param>
    void pageChanged(object sender, SelectedPositionChangedEventArgs e) {

      var position = (int)e.SelectedPosition;

      if (position < days.Length)
      {
        dayLabel.Text = days[position];
      }

      // At position 2 with four dots, dot 2 gets opacity 1 and dots 0, 1 and 3 get 0.5.
      for (int i = 0; i < dotLayout.dots.Length; ++i) {
        if (position == i) {
          dotLayout.dots[i].Opacity = 1;
        }
        else
        {
          dotLayout.dots[i].Opacity = 0.5;
        }
      }
    }

    void dotClicked(object sender) {
      DotButton senderDot = (DotButton)sender;
      // index must equal the dot's slot in dotLayout.dots, because pageChanged lights slot i for
      // position i.
      int position = senderDot.index;
      // Setting Position moves the carousel, which in turn raises PositionChanged and updates
      // dots and label.
      carousel.Position = position;
    }
  }
}
