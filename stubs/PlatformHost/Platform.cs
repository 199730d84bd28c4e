// Stand-in for the parts of MAUI's Windows platform that MAUI leaves unimplemented on plain
// net10.0: the UI thread and its dispatcher, Preferences, AppInfo, Connectivity and the handlers
// that hold a MauiContext. Headless: nothing is drawn; Program.cs prints the screen as text.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace PlatformHost;

/// <summary>The one UI thread: a queue of actions, with its own SynchronizationContext.</summary>
sealed class UiThread : IDispatcher, IDispatcherProvider
{
    readonly BlockingCollection<Action> _queue = new();
    readonly Thread _thread;

    public UiThread()
    {
        _thread = new Thread(Run) { IsBackground = true, Name = "UI" };
        _thread.Start();
    }

    void Run()
    {
        SynchronizationContext.SetSynchronizationContext(new UiContext(this));
        foreach (var action in _queue.GetConsumingEnumerable())
        {
            try { action(); }
            catch (Exception ex) { Program.Print("! eccezione non gestita: " + ex); }
        }
    }

    public bool IsUiThread => Thread.CurrentThread == _thread;
    public bool IsDispatchRequired => !IsUiThread;
    public bool Dispatch(Action action) { _queue.Add(action); return true; }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Dispatch(action));
        return true;
    }

    public IDispatcherTimer CreateTimer() => new UiTimer(this);
    public IDispatcher? GetForCurrentThread() => this;

    /// <summary>Runs f on the UI thread and waits for its result.</summary>
    public T Invoke<T>(Func<T> f)
    {
        if (IsUiThread) return f();
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Dispatch(() =>
        {
            try { done.SetResult(f()); }
            catch (Exception ex) { done.SetException(ex); }
        });
        return done.Task.GetAwaiter().GetResult();
    }

    sealed class UiContext(UiThread ui) : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object? state) => ui.Dispatch(() => d(state));
        public override void Send(SendOrPostCallback d, object? state) => ui.Invoke(() => { d(state); return 0; });
        public override SynchronizationContext CreateCopy() => this;
    }

    sealed class UiTimer(UiThread ui) : IDispatcherTimer
    {
        Timer? _timer;
        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning { get; private set; }
        public event EventHandler? Tick;

        public void Start()
        {
            if (IsRunning) return;
            IsRunning = true;
            _timer = new Timer(_ => ui.Dispatch(OnTick), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }

        void OnTick()
        {
            if (!IsRunning) return;
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }

        public void Stop()
        {
            IsRunning = false;
            _timer?.Dispose();
            _timer = null;
        }
    }
}

/// <summary>Preferences kept in a JSON file, so that settings survive a restart.</summary>
sealed class JsonPreferences(string path) : IPreferences
{
    readonly object _lock = new();

    static string Key(string key, string? sharedName) => sharedName == null ? key : sharedName + "/" + key;

    Dictionary<string, string> Load()
    {
        if (!File.Exists(path)) return new();
        using var doc = JsonDocument.Parse(File.ReadAllText(path));
        return doc.RootElement.EnumerateObject().ToDictionary(
            p => p.Name, p => p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString()! : p.Value.GetRawText());
    }

    void Save(Dictionary<string, string> values)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path))!);
        File.WriteAllText(path, JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true }));
    }

    public bool ContainsKey(string key, string? sharedName = null)
    {
        lock (_lock) return Load().ContainsKey(Key(key, sharedName));
    }

    public void Remove(string key, string? sharedName = null)
    {
        lock (_lock) { var v = Load(); v.Remove(Key(key, sharedName)); Save(v); }
    }

    public void Clear(string? sharedName = null)
    {
        lock (_lock)
        {
            var v = Load();
            foreach (var k in v.Keys.Where(k => sharedName == null ? !k.Contains('/') : k.StartsWith(sharedName + "/")).ToList())
                v.Remove(k);
            Save(v);
        }
    }

    public void Set<T>(string key, T value, string? sharedName = null)
    {
        lock (_lock)
        {
            var v = Load();
            if (value == null) v.Remove(Key(key, sharedName));
            else v[Key(key, sharedName)] = value is DateTime d ? d.ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture)!;
            Save(v);
        }
    }

    public T Get<T>(string key, T defaultValue, string? sharedName = null)
    {
        string? text;
        lock (_lock)
        {
            if (!Load().TryGetValue(Key(key, sharedName), out text)) return defaultValue;
        }
        if (typeof(T) == typeof(DateTime)) return (T)(object)DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
    }
}

/// <summary>AppInfo read from the PlatformContainer assembly, as an unpackaged Windows app has it.</summary>
sealed class AssemblyAppInfo : IAppInfo
{
    static readonly Assembly App = typeof(PlatformContainer.App).Assembly;

    public string PackageName => App.GetName().Name!;
    public string Name => App.GetName().Name!;
    public string VersionString =>
        App.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion.Split('+')[0] ?? Version.ToString();
    public Version Version => App.GetName().Version!;
    public string BuildString => Version.Build.ToString(CultureInfo.InvariantCulture);
    /// <summary>
    /// Always Light in this stub, whereas MAUI's AppInfo reports the system's current theme.
    /// </summary>
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Unpackaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    public void ShowSettingsUI() { }
}

/// <summary>The network state, as told from the console.</summary>
sealed class ConsoleConnectivity : IConnectivity
{
    /// <summary>
    /// Starts as Internet and changes only through Set, unlike MAUI's Connectivity, which follows
    /// the device's real network.
    /// </summary>
    public NetworkAccess NetworkAccess { get; private set; } = NetworkAccess.Internet;
    public IEnumerable<ConnectionProfile> ConnectionProfiles =>
        NetworkAccess == NetworkAccess.None ? [] : [ConnectionProfile.Ethernet];
    public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged;

    public void Set(NetworkAccess access)
    {
        NetworkAccess = access;
        ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs(access, ConnectionProfiles));
    }
}

/// <summary>A handler with no platform view: it holds the MauiContext and takes commands.</summary>
sealed class StandInHandler(IMauiContext context, Action<string, object?>? onInvoke = null, Action<string>? onUpdate = null) : IViewHandler
{
    public object? PlatformView => null;
    public IElement? VirtualView { get; private set; }
    IView? IViewHandler.VirtualView => VirtualView as IView;
    public IMauiContext? MauiContext { get; private set; } = context;
    public bool HasContainer { get; set; }
    public object? ContainerView => null;

    public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
    public void SetVirtualView(IElement view) => VirtualView = view;
    public void UpdateValue(string property) => onUpdate?.Invoke(property);
    public void Invoke(string command, object? args = null) => onInvoke?.Invoke(command, args);
    public void DisconnectHandler() => VirtualView = null;
    public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;
    public void PlatformArrange(Rect frame) { }
}

/// <summary>The app's services, plus the platform's keyed alert service.</summary>
sealed class HostServices(IServiceProvider services, Func<Microsoft.Maui.Controls.Page, Microsoft.Maui.Controls.Internals.AlertArguments, Task<bool>> alert)
    : IServiceProvider, IKeyedServiceProvider
{
    const string AlertKey = "Microsoft.Maui.Controls.DisplayAlert";

    public object? GetService(Type serviceType) => services.GetService(serviceType);

    public object? GetKeyedService(Type serviceType, object? serviceKey) =>
        AlertKey.Equals(serviceKey) && serviceType.IsInstanceOfType(alert)
            ? alert
            : (services as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);

    public object GetRequiredKeyedService(Type serviceType, object? serviceKey) =>
        GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException("Nessun servizio " + serviceType);

    /// <summary>MAUI's internal setters for the platform services, reached by reflection.</summary>
    public static void SetPlatformServices(UiThread ui, IPreferences preferences, IConnectivity connectivity)
    {
        DispatcherProvider.SetCurrent(ui);
        CallInternal(typeof(MainThread), "SetCustomImplementation", new Func<bool>(() => ui.IsUiThread), new Action<Action>(a => ui.Dispatch(a)));
        CallInternal(typeof(Preferences), "SetDefault", preferences);
        CallInternal(typeof(AppInfo), "SetCurrent", new AssemblyAppInfo());
        CallInternal(typeof(Connectivity), "SetCurrent", connectivity);
    }

    static void CallInternal(Type type, string name, params object[] args) =>
        type.GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, args);
}
