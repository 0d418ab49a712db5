// Stand-in for Xamarin.CommunityToolkit: the avatar view and the toolkit's XAML namespace.
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]

namespace Xamarin.CommunityToolkit.UI.Views
{
    public class AvatarView : View
    {
        public ImageSource Source { get; set; }

        public double Size { get; set; }

        public string Text { get; set; }

        public Color TextColor { get; set; }
    }
}
