// Stand-in for the phone platform: runs the app in a terminal, prints its screen as text and takes taps.
using ChurchMemberApp;
using ChurchMemberApp.Repositories;
using Lottie.Forms;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    public static class Phone
    {
        static readonly List<Action> taps = new List<Action>();
        static Page shown;

        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
        }

        static void Main(string[] args)
        {
            Init();
            if (args.Length > 0)
                ChurchRepository.BaseUrl = args[0];
            var app = new App();
            for (var line = ""; line != null; line = Console.ReadLine())
            {
                if (int.TryParse(line, out var n) && n >= 1 && n <= taps.Count)
                    taps[n - 1]();
                else if (line == "back" && PopupNavigation.Instance.PopupStack.Count > 0)
                    PopupNavigation.Instance.PopAsync();
                else if (line == "back")
                    app.MainPage.Navigation.PopAsync();
                Show(app);
            }
        }

        static void Show(Application app)
        {
            taps.Clear();
            var page = app.MainPage is NavigationPage navigation ? navigation.CurrentPage : app.MainPage;
            // Appearing and Disappearing are raised here, only when the printed page changes after
            // a command, not by navigation itself as on a device.
            if (page != shown)
            {
                shown?.SendDisappearing();
                shown = page;
                page.SendAppearing();
            }
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            // While a popup is open, only the popup is printed and nothing can be tapped, whereas
            // a device would still show the page behind it.
            if (popup != null)
            {
                Console.WriteLine($"== popup {popup.GetType().Name}, animation {Tree(popup).OfType<AnimationView>().First().Animation}");
                return;
            }
            Console.WriteLine($"== {page.GetType().Name} {page.Title}");
            if (page is TabbedPage tabs)
            {
                foreach (var tab in tabs.Children)
                    Print(tab == tabs.CurrentPage ? $"<{tab.Title}>" : tab.Title, () => tabs.CurrentPage = tab);
                page = tabs.CurrentPage;
            }
            foreach (var element in Tree(page))
            {
                if (element is Button button)
                    Print(button.Text, ((IButtonController)button).SendClicked);
                else if (element is Label label)
                {
                    var tap = label.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                    Print(Text(label), tap == null ? (Action)null : () => tap.SendTapped(label));
                }
                else if (element is CollectionView list && list.ItemsSource != null)
                    foreach (var item in list.ItemsSource)
                    {
                        var view = (View)list.ItemTemplate.CreateContent();
                        view.BindingContext = item;
                        var text = string.Join("\n    ", Tree(view).OfType<Label>().Select(Text));
                        Print(text, list.SelectionMode == SelectionMode.None ? (Action)null : () => list.SelectedItem = item);
                    }
            }
        }

        // Font icons are private-use characters, so they print as their code.
        static string Text(Label label) =>
            Regex.Replace(label.FormattedText?.ToString() ?? label.Text, "[\uE000-\uF8FF]", icon => $"<icon {(int)icon.Value[0]:x}>");

        static IEnumerable<Element> Tree(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Tree));

        static void Print(string text, Action tap)
        {
            if (tap != null)
                taps.Add(tap);
            Console.WriteLine(tap == null ? "    " + text : $"[{taps.Count}] {text}");
        }
    }
}
