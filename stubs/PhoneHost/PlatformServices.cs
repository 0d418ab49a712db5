// Stand-in for the phone platform's services that Xamarin.Forms asks for: one thread, no native views,
// and an isolated store in a folder under the temp directory.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;

        public string RuntimePlatform => "PhoneHost";

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>
        /// Runs the action at once on the calling thread, where a device would queue it to its UI
        /// thread.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        /// <summary>
        /// Every named size gives 14, whatever the size or element type.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public IIsolatedStorageFile GetUserStoreForApplication() => new Store();

        public Ticker CreateTicker() => throw new NotImplementedException();

        public string GetHash(string input) => throw new NotImplementedException();

        public string GetMD5Hash(string input) => throw new NotImplementedException();

        public Color GetNamedColor(string name) => throw new NotImplementedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotImplementedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();

        public void OpenUriAction(Uri uri) => throw new NotImplementedException();

        public void QuitApplication() => throw new NotImplementedException();

        /// <summary>
        /// Throws instead of starting a repeating timer, so Device.StartTimer fails here.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
    }

    class Store : IIsolatedStorageFile
    {
        static readonly string root = Path.Combine(Path.GetTempPath(), "PhoneHost");

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Path.Combine(root, path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Path.Combine(root, path)));

        public Task<bool> GetFileExistsAsync(string path) => throw new NotImplementedException();

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => throw new NotImplementedException();

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => throw new NotImplementedException();

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => throw new NotImplementedException();
    }

    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
