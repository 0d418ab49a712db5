// Stand-in for Xamarin.Forms.PancakeView: a content view with rounded corners.
namespace Xamarin.Forms.PancakeView
{
    public class PancakeView : ContentView
    {
        public CornerRadius CornerRadius { get; set; }
    }
}
