/*
 * Code-behind for a XAML page whose button handler replaces the app's root page with a navigation
 * stack starting at SelectChurchPage.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ChurchMemberApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnboardPage : ContentPage
    {
        public OnboardPage()
        {
            InitializeComponent();

          
        }

        private void start_Clicked(object sender, EventArgs e)
        {
            // Replacing MainPage instead of pushing drops this page, so back navigation cannot
            // return here.
            Application.Current.MainPage = new NavigationPage(new SelectChurchPage());
        }
    }
}
