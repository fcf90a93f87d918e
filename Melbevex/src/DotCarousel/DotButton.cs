/*
 * A BoxView made tappable: its tap gesture's command raises Clicked with the dot itself, and does
 * nothing when no handler is attached.
 */
using Xamarin.Forms;

namespace Melbevex.DotCarousel
{
  public class DotButton : BoxView {

    public int index;
    public DotButtonsLayout layout;

    public DotButton() {
      var clicked = new TapGestureRecognizer {
        Command = new Command(() => {
          if (Clicked != null) { Clicked(this); }
        })
      };

      GestureRecognizers.Add(clicked);
    }

    public delegate void ClickHandler(DotButton sender);
    public event ClickHandler Clicked;
  }
}
