/*
 * A popup page with no logic of its own; its content comes entirely from the paired XAML.
 */
using Rg.Plugins.Popup.Pages;

using Xamarin.CommunityToolkit.UI.Views;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ChurchMemberApp.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Indicator : PopupPage
    {
        public Indicator()
        {
            // Loads the XAML-defined visual tree into this page when it is constructed.
            InitializeComponent();
        }

    }
}
