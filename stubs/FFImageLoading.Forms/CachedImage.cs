// Stand-in for FFImageLoading.Forms: an image view that holds its source and aspect.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public ImageSource Source { get; set; }

        public Aspect Aspect { get; set; }
    }
}
