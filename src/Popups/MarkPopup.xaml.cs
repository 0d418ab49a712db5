/*
 * A popup page whose code-behind only loads the layout declared in its compiled XAML.
 */
using Rg.Plugins.Popup.Pages;

using Xamarin.CommunityToolkit.UI.Views;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ChurchMemberApp.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MarkPopup : PopupPage
    {
        public MarkPopup()
        {
            // Creates the XAML-declared content; without this call the popup would show nothing.
            InitializeComponent();
        }
    }
}
