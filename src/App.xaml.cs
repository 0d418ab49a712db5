using ChurchMemberApp.Views;
using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ChurchMemberApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        // Naming a toolkit type lets XamlC find the toolkit's XAML namespace that AudioView uses.
        internal static readonly Type Toolkit = typeof(AvatarView);

        public App()
        {
            InitializeComponent();
            MainPage = new OnboardPage();
        }
    }
}
