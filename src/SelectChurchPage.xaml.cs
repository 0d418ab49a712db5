/*
 * Fills the church list from the server behind an indicator popup, and swaps in an error popup if
 * that fails. When a church is picked, it stores the church and opens a tabbed page with its audio
 * and about sections.
 */
using ChurchMemberApp.Models;
using ChurchMemberApp.Repositories;
using ChurchMemberApp.Views.Contact;
using ChurchMemberApp.Views.Media;
using ChurchMemberApp.Views.Popups;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ChurchMemberApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectChurchPage : ContentPage
    {
        public SelectChurchPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every appearance, so coming back to this page fetches the list again.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await PopupNavigation.Instance.PushAsync(new Indicator());
            try
            {
                churchList.ItemsSource = await ChurchRepository.GetChurchesAsync();
                await PopupNavigation.Instance.PopAsync();
            }
            catch (Exception)
            {
                // The indicator is popped first so the failure popup replaces it instead of
                // stacking above it.
                await PopupNavigation.Instance.PopAsync();
                await PopupNavigation.Instance.PushAsync(new FailedPopup());
            }
        }

        private async void churchList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips deselection, when SelectedItem becomes null.
            if (!(churchList.SelectedItem is Church church))
                return;
            ChurchRepository.SelectedChurch = church;
            // MarkPopup is pushed and left open; nothing here pops it.
            await PopupNavigation.Instance.PushAsync(new MarkPopup());
            var tabs = new TabbedPage { Title = church.name };
            tabs.Children.Add(new ContentPage { Title = "Audio", Content = new AudioView() });
            tabs.Children.Add(new AboutDetailPage { Title = "About" });
            await Navigation.PushAsync(tabs);
        }
    }
}
