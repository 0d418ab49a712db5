/*
 * Code-behind for a XAML page that gives each new page its own about-detail view model for binding
 * and leaves the page when its back element is tapped.
 */
using ChurchMemberApp.ViewModel.Contact;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ChurchMemberApp.Views.Contact
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutDetailPage : ContentPage
    {
        private AboutDetailViewModel vm;
        public AboutDetailPage()
        {
            InitializeComponent();
            this.BindingContext = new AboutDetailViewModel();
        }

        private void back_Tapped(object sender, EventArgs e)
        {
            // Removes this page from the top of the navigation stack, revealing the page beneath
            // it.
            Navigation.PopAsync();
        }
    }
}
