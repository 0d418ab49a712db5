// Stand-in for Lottie.Forms: holds the animation's settings and reads a bundled animation from the app's folder;
// there is no renderer to play it and no network to load a URL from.
using System;
using System.IO;
using Xamarin.Forms;

namespace Lottie.Forms
{
    public enum AnimationSource { AssetOrBundle, Url }

    public enum RepeatMode { Restart }

    public class AnimationView : View
    {
        AnimationSource animationSource;

        public string Animation { get; set; }

        public AnimationSource AnimationSource
        {
            get => animationSource;
            set
            {
                animationSource = value;
                if (value == AnimationSource.AssetOrBundle)
                    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, Animation));
            }
        }

        public int RepeatCount { get; set; }

        public RepeatMode RepeatMode { get; set; }
    }
}
