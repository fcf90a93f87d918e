/*
 * One carousel page's data; Carousel's item template binds every property here by its string name
 * except AccentedWord, which it leaves unbound.
 */
namespace Melbevex.Classes
{
  public class CarouselContent
  {
    public CarouselContent()
    {
    }
    public Xamarin.Forms.ImageSource WeatherImageSource { get; set; }
    public string Temperature { get; set; }
    public int TemperatureFontSize { get; set; }
    public int AccentedWord { get; set; }
    public Xamarin.Forms.FormattedString Sentence { get; set; }
    public string ExtraSentence { get; set; }
  }
}
