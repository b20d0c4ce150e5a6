// Stand-in for the phone's Xamarin.Forms platform (no Android or iOS here): the main thread's
// message loop, the device services Forms asks for, the Properties file, the audio device and the
// alert dialog.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bridenex.MBoss;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ConsoleHost
{
    /// <summary>
    /// The UI thread: runs what is posted to it, and counts the app's running async void handlers
    /// so that a command's work is done before the screen is printed.
    /// </summary>
    public sealed class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        int _operations;

        public Thread Thread { get; } = Thread.CurrentThread;

        public override void Post(SendOrPostCallback d, object state) => _queue.Add(() => d(state));

        public override void OperationStarted() => Interlocked.Increment(ref _operations);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _operations);
            _queue.Add(() => { });
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Runs the next posted work, waiting for it while a handler is still running; false when
        /// idle, or when a handler waits longer than the timeout (it is left to finish later).
        /// </summary>
        public bool RunNext()
        {
            if (!_queue.TryTake(out var work, Volatile.Read(ref _operations) > 0 ? 30000 : 0))
            {
                return false;
            }
            work();
            return true;
        }
    }

    sealed class PlatformServices : IPlatformServices
    {
        readonly MainLoop _loop;
        readonly string _dataFolder;

        public PlatformServices(MainLoop loop, string dataFolder)
        {
            _loop = loop;
            _dataFolder = dataFolder;
        }

        public bool IsInvokeRequired => Thread.CurrentThread != _loop.Thread;

        /// <summary>
        /// Always Light in this stub, whereas a phone platform reports the theme the OS is set to.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => "ConsoleHost";

        public void BeginInvokeOnMainThread(Action action) => _loop.Post(_ => action(), null);

        public Ticker CreateTicker() => new LoopTicker(_loop);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Subtitle: return 20;
                case NamedSize.Header: return 24;
                case NamedSize.Title: return 28;
                default: return 14;
            }
        }

        /// <summary>
        /// Every name gives Color.Default in this stub, while a phone platform looks the name up
        /// among its system colours.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage(Path.Combine(_dataFolder, "storage"));

        /// <summary>
        /// Only prints the address here; a phone platform hands it to the system to open.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine("opens " + uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Delay(interval).ContinueWith(_ => _loop.Post(__ =>
            {
                if (callback())
                {
                    StartTimer(interval, callback);
                }
            }, null));
        }

        /// <summary>
        /// Does nothing in this stub, while a phone platform closes the app.
        /// </summary>
        public void QuitApplication()
        {
        }

        /// <summary>
        /// Every view measures as zero in this stub; on a phone, the native control behind the view
        /// is measured.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
    }

    /// <summary>
    /// The app's own storage (Forms keeps its image cache there), as a folder of the data folder.
    /// </summary>
    sealed class AppStorage : IIsolatedStorageFile
    {
        readonly string _root;

        public AppStorage(string root)
        {
            _root = root;
        }

        string Full(string path) => Path.Combine(_root, path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult<DateTimeOffset>(File.GetLastWriteTimeUtc(Full(path)));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }

    sealed class LoopTicker : Ticker
    {
        readonly MainLoop _loop;
        Timer _timer;

        public LoopTicker(MainLoop loop)
        {
            _loop = loop;
        }

        protected override void EnableTimer() => _timer = new Timer(_ => _loop.Post(__ => SendSignals(Environment.TickCount), null), null, 0, 16);

        protected override void DisableTimer() => _timer?.Dispose();
    }

    sealed class ConsoleDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// A fixed 360 by 640 screen at scale 1, unlike a phone, which reports its real screen.
        /// </summary>
        public override Size PixelScreenSize => new Size(360, 640);

        public override Size ScaledScreenSize => PixelScreenSize;

        public override double ScalingFactor => 1;
    }

    sealed class SystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// An empty dictionary here, so the system styles a phone platform provides are absent.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>
    /// Application.Properties kept across starts in a file of the data folder.
    /// </summary>
    sealed class PropertiesFile : IDeserializer
    {
        static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Dictionary<string, object>));
        readonly string _path;

        public PropertiesFile(string folder)
        {
            Directory.CreateDirectory(folder);
            _path = Path.Combine(folder, "properties.xml");
        }

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!File.Exists(_path))
            {
                return Task.FromResult<IDictionary<string, object>>(null);
            }
            using (var stream = File.OpenRead(_path))
            {
                return Task.FromResult<IDictionary<string, object>>((Dictionary<string, object>)Serializer.ReadObject(stream));
            }
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            using (var stream = File.Create(_path))
            {
                Serializer.WriteObject(stream, new Dictionary<string, object>(properties));
            }
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The audio device: prints what it plays and stops, and keeps the address last played.
    /// </summary>
    public sealed class ConsoleAudio : IAudio
    {
        public string LastPlayed { get; private set; }

        public bool IsPlaying { get; private set; }

        public void PlayStream(string url)
        {
            LastPlayed = url;
            IsPlaying = true;
            Console.WriteLine("audio: playing " + url);
        }

        public void Stop()
        {
            if (IsPlaying)
            {
                IsPlaying = false;
                Console.WriteLine("audio: stopped");
            }
        }
    }
}
