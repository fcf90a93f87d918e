/*
 * Builds a centred horizontal row of equally sized, half-transparent dot buttons. Each button
 * knows its index and its parent layout, and the first button starts fully opaque.
 */
using Xamarin.Forms;

namespace Melbevex.DotCarousel
{
	public class DotButtonsLayout : StackLayout
	{
		public DotButton[] dots;

        public DotButtonsLayout(int dotCount, Color dotColor, int dotSize)
        {
            dots = new DotButton[dotCount];

            Orientation = StackOrientation.Horizontal;
            VerticalOptions = LayoutOptions.Center;
            HorizontalOptions = LayoutOptions.Center;

            for (int i = 0; i < dotCount; i++)
            {
                dots[i] = new DotButton
                {
                    WidthRequest = dotSize,
                    HeightRequest = dotSize,
                    BackgroundColor = dotColor,
                    Opacity = .5
                };

                dots[i].index = i;
                dots[i].layout = this;
                Children.Add(dots[i]);
            }

            // dotCount must be at least one: with zero, the array is empty and dots[0] throws
            // IndexOutOfRangeException.
            dots[0].Opacity = 1;
        }
    }
}
