// Stand-in for Rg.Plugins.Popup: a popup page holds its animation; the phone stand-in shows it above the pages.
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public ScaleAnimation Animation { get; set; }
    }
}
