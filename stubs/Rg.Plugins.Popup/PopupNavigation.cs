// Stand-in for Rg.Plugins.Popup: the stack of open popups.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        /// <summary>
        /// Mutable here so tests can clear it; the library's stack is read-only.
        /// </summary>
        public List<PopupPage> PopupStack { get; } = new List<PopupPage>();

        public Task PushAsync(PopupPage page)
        {
            lock (PopupStack)
                PopupStack.Add(page);
            return Task.CompletedTask;
        }

        public Task PopAsync()
        {
            lock (PopupStack)
                PopupStack.RemoveAt(PopupStack.Count - 1);
            return Task.CompletedTask;
        }
    }
}
