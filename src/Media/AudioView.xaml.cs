/*
 * A compiled XAML content view whose layout lives in its markup; the code-behind only loads it.
 */
using ChurchMemberApp.Models;
using ChurchMemberApp.Repositories;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ChurchMemberApp.Views.Media
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AudioView : ContentView
	{
        public AudioView()
        {
            // Builds the markup's elements, so it must run before any of them are used.
            InitializeComponent();
        }
	}
}
