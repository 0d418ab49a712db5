/*
 * Runs the app in-process against a local church server. The static constructor starts the fake
 * platform and ChurchServer.Server on a free port with churches.json. Each test builds a fresh
 * App, taps through onboarding and checks pages, popups and data against that same file.
 * GetStarted resets the shared popup stack and BaseUrl, and the tests rely on xUnit running one
 * class's tests one after another.
 */
using ChurchMemberApp.Models;
using ChurchMemberApp.Repositories;
using ChurchMemberApp.Views;
using ChurchMemberApp.Views.Contact;
using ChurchMemberApp.Views.Media;
using ChurchMemberApp.Views.Popups;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xunit;

namespace ChurchMemberApp.Tests
{
    public class AppTests
    {
        static readonly string dataFile = Path.Combine(AppContext.BaseDirectory, "churches.json");
        static readonly string server;
        /// <summary>
        /// The expected churches, parsed from the same file the server is started with.
        /// </summary>
        static readonly List<Church> sent = JsonConvert.DeserializeObject<List<Church>>(File.ReadAllText(dataFile));
        static List<PopupPage> popups => PopupNavigation.Instance.PopupStack;

        static AppTests()
        {
            PhoneHost.Phone.Init();
            // Port 0 lets the OS choose a free port, which is read back and then released for the
            // server to bind.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            server = $"http://127.0.0.1:{((IPEndPoint)free.LocalEndpoint).Port}/";
            free.Stop();
            ChurchServer.Server.Start(server, dataFile);
        }

        /// <summary>
        /// Polls for up to 10 seconds, because loading runs in an async void OnAppearing that the
        /// test can't await; a timeout fails the test.
        /// </summary>
        static void Until(Func<bool> done) => Assert.True(SpinWait.SpinUntil(done, 10000));

        static NavigationPage GetStarted(string baseUrl)
        {
            ChurchRepository.BaseUrl = baseUrl;
            // Popups left by an earlier test would break the popup-count checks.
            popups.Clear();
            var app = new App();
            ((IButtonController)app.MainPage.FindByName<Button>("start")).SendClicked();
            var navigation = (NavigationPage)app.MainPage;
            // No platform raises Appearing here, so the test sends it to start loading the list.
            navigation.CurrentPage.SendAppearing();
            return navigation;
        }

        static CollectionView ChurchList(NavigationPage navigation)
        {
            // The indicator is popped just after ItemsSource is set, so an empty stack means the
            // list has loaded; after a failure FailedPopup stays and the wait times out.
            Until(() => popups.Count == 0);
            return navigation.RootPage.FindByName<CollectionView>("churchList");
        }

        static AboutDetailPage OpenAbout(NavigationPage navigation)
        {
            var list = ChurchList(navigation);
            // The stub's popup push is already complete, so the selection handler carries straight
            // on to pushing the tabs before CurrentPage is read.
            list.SelectedItem = ((List<Church>)list.ItemsSource)[1];
            return (AboutDetailPage)((TabbedPage)navigation.CurrentPage).Children[1];
        }

        [Fact]
        public void GetStartedLeavesSelectChurchPageAsTheOnlyPage()
        {
            var app = new App();
            var start = Assert.IsType<OnboardPage>(app.MainPage).FindByName<Button>("start");
            Assert.Same(app.Resources["OnboardBtn"], start.Style);
            ((IButtonController)start).SendClicked();
            Assert.IsType<SelectChurchPage>(Assert.Single(Assert.IsType<NavigationPage>(app.MainPage).Navigation.NavigationStack));
        }

        [Fact]
        public void ChurchListHoldsTheServersChurchesOnceTheIndicatorCloses()
        {
            var navigation = GetStarted(server);
            Assert.IsType<Indicator>(Assert.Single(popups));
            var list = ChurchList(navigation);
            Assert.Equal(sent.Select(c => c.name), ((List<Church>)list.ItemsSource).Select(c => c.name));
        }

        [Fact]
        public void FailedPopupShowsWithNoServer()
        {
            // Loopback port 1 is expected to refuse the connection, so the fetch throws and
            // FailedPopup replaces the indicator.
            GetStarted("http://127.0.0.1:1/");
            Until(() => popups.LastOrDefault() is FailedPopup);
            // A single popup shows the indicator was popped rather than left under the error
            // popup.
            Assert.Single(popups);
        }

        [Fact]
        public void TappingAChurchShowsMarkPopupAndOpensItsAudioAndAboutTabs()
        {
            var list = ChurchList(GetStarted(server));
            var church = ((List<Church>)list.ItemsSource)[1];
            list.SelectedItem = church;
            Assert.Same(church, ChurchRepository.SelectedChurch);
            Assert.IsType<MarkPopup>(Assert.Single(popups));
            var tabs = Assert.IsType<TabbedPage>(list.Navigation.NavigationStack.Last());
            Assert.Equal(church.name, tabs.Title);
            Assert.Equal(new[] { "Audio", "About" }, tabs.Children.Select(p => p.Title));
            Assert.IsType<AudioView>(((ContentPage)tabs.Children[0]).Content);
            Assert.IsType<AboutDetailPage>(tabs.Children[1]);
        }

        [Fact]
        public void AboutTabListsTheSelectedChurchsSections()
        {
            var about = OpenAbout(GetStarted(server));
            // Child 4 of the page's grid is the PancakeView that holds the sections list, so this
            // cast chain follows the XAML layout exactly.
            var sections = ((PancakeView)((Grid)((ScrollView)about.Content).Content).Children[4]).Content;
            var shown = (IEnumerable<About>)((CollectionView)sections).ItemsSource;
            Assert.Equal(sent[1].abouts.Select(a => a.title + a.details), shown.Select(a => a.title + a.details));
        }

        [Fact]
        public void AboutBackArrowReturnsToSelectChurchPage()
        {
            var navigation = GetStarted(server);
            // Child 2 of the same grid is the back-arrow label.
            var arrow = (Label)((Grid)((ScrollView)OpenAbout(navigation).Content).Content).Children[2];
            arrow.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(arrow);
            Assert.IsType<SelectChurchPage>(Assert.Single(navigation.Navigation.NavigationStack));
        }
    }
}
