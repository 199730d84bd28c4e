// PlatformHost: a headless stand-in for MAUI's Windows platform, so that PlatformContainer starts
// on this machine. It starts the app as the Windows head does, prints the screen as text when it
// changes, answers alerts with their accept button, and takes a user's input on standard input.
// It does the platform's part and no more: all behaviour is the app's own code.
//
// Options: --prefs FILE (or PLATFORMHOST_PREFS): the JSON file that keeps Preferences;
//          --network Internet|Local|None: the network state at start (default Internet).
// Commands: tap NAME|TEXT, type NAME TEXT, check NAME, uncheck NAME, flyout TITLE, back,
//           network Internet|Local|None, wait N, show, quit.
using System.Collections.Concurrent;
using System.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Networking;

namespace PlatformHost;

public static class Program
{
    static readonly object PrintLock = new();
    static readonly UiThread Ui = new();
    static readonly ConsoleConnectivity Network = new();
    static readonly ManualResetEventSlim Terminated = new();
    static MauiApp? _mauiApp;
    static Window? _window;
    static MauiContext? _context;
    static string _lastScreen = "";

    public static void Print(string text)
    {
        lock (PrintLock) Console.WriteLine(text);
    }

    public static int Main(string[] args)
    {
        string prefs = Environment.GetEnvironmentVariable("PLATFORMHOST_PREFS") ?? "preferences.json";
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--prefs") prefs = args[i + 1];
            if (args[i] == "--network") Network.Set(Enum.Parse<NetworkAccess>(args[i + 1], true));
        }
        // Helper.RestartApp starts PlatformContainer.exe beside the app: that stand-in leaves this mark.
        string mark = Path.Combine(Path.GetTempPath(), "platformhost-riavvio-" + Environment.ProcessId);
        Environment.SetEnvironmentVariable("PLATFORMHOST_RIAVVIO", mark);
        File.Delete(mark);
        // The shell's "open this file": the xdg-open stand-in beside this program comes first.
        Environment.SetEnvironmentVariable("PATH", AppContext.BaseDirectory + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

        HostServices.SetPlatformServices(Ui, new JsonPreferences(prefs), Network);
        Ui.Invoke(StartApp);

        var lines = new BlockingCollection<string?>();
        new Thread(() => { string? l; while ((l = Console.ReadLine()) != null) lines.Add(l); lines.Add(null); }) { IsBackground = true }.Start();
        var watch = new Timer(_ => Ui.Dispatch(() => PrintScreen(false)), null, 200, 200);

        while (!Terminated.IsSet)
        {
            if (!lines.TryTake(out var line, 100)) continue;
            if (line == null) { Ui.Invoke(CloseWindow); break; }
            try { Execute(line.Trim()); }
            catch (Exception ex) { Print("! " + ex.Message); }
        }
        watch.Dispose();
        Print("== app chiusa ==");

        // A restart asked by the app: the same program again, on the same console and settings.
        for (int i = 0; i < 30 && !File.Exists(mark); i++) Thread.Sleep(100);
        if (!File.Exists(mark)) return 0;
        File.Delete(mark);
        Print("== riavvio ==");
        var self = Environment.ProcessPath!;
        var start = new ProcessStartInfo(self) { RedirectStandardInput = true };
        if (Path.GetFileNameWithoutExtension(self) == "dotnet") start.ArgumentList.Add(typeof(Program).Assembly.Location);
        foreach (var a in args) start.ArgumentList.Add(a);
        using var child = Process.Start(start)!;
        new Thread(() =>
        {
            foreach (var l in lines.GetConsumingEnumerable())
            {
                if (l == null) { child.StandardInput.Close(); return; }
                child.StandardInput.WriteLine(l);
            }
        }) { IsBackground = true }.Start();
        child.WaitForExit();
        return child.ExitCode;
    }

    /// <summary>As the Windows head does: the app from its services, its window, created and activated.</summary>
    static int StartApp()
    {
        _mauiApp = PlatformContainer.MauiProgram.CreateMauiApp();
        _context = new MauiContext(new HostServices(_mauiApp.Services, ShowAlert));
        var application = (Application)_mauiApp.Services.GetRequiredService<IApplication>();
        application.Handler = new StandInHandler(_context, OnApplicationCommand);
        _window = (Window)((IApplication)application).CreateWindow(new ActivationState(_context));
        _window.Handler = new StandInHandler(_context);
        var shell = (Shell)_window.Page!;
        shell.Handler = new StandInHandler(_context);
        shell.Navigated += (_, _) => GiveHandlers();
        GiveHandlers();
        ((IWindow)_window).Created();
        ((IWindow)_window).Activated();
        return 0;
    }

    static void OnApplicationCommand(string command, object? args)
    {
        // The app quits itself: the screen it last showed is printed before the host stops watching.
        if (command == "Terminate") { Ui.Invoke(() => PrintScreen(false)); Terminated.Set(); }
        if (command == "CloseWindow") CloseWindow();
    }

    /// <summary>As a user closing the window: the window is destroyed (pages disappear), then the app ends.</summary>
    static int CloseWindow()
    {
        if (_window != null && !Terminated.IsSet) ((IWindow)_window).Destroying();
        _mauiApp?.Dispose();
        Terminated.Set();
        return 0;
    }

    static Shell? Shell => _window?.Page as Shell;
    static Page? CurrentPage => Shell?.CurrentPage;
    static Page? _shownPage;

    /// <summary>Each page gets a handler as it is shown, as the platform gives it a view.</summary>
    static void GiveHandlers()
    {
        if (Shell?.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content) content.GetOrCreateContent();
        if (CurrentPage is not { } page) return;
        page.Handler ??= new StandInHandler(_context!);
        foreach (var webView in Controls(page).OfType<WebView>().Where(w => w.Handler == null))
        {
            webView.Handler = new StandInHandler(_context!, (command, _) => { if (command == "Reload") Load(webView); },
                property => { if (property == nameof(WebView.Source)) Load(webView); });
            Load(webView);
        }
        if (page == _shownPage) return;
        // As the platform does when a page's view leaves the screen and another's enters it again.
        if (_shownPage != null) foreach (var e in Controls(_shownPage).Prepend(_shownPage)) SendLoadedOrUnloaded(e, "SendUnloaded");
        foreach (var e in Controls(page).Prepend(page)) SendLoadedOrUnloaded(e, "SendLoaded");
        _shownPage = page;
    }

    /// <summary>MAUI's internal SendLoaded(false) or SendUnloaded(false): the event alone, wiring left as it is.</summary>
    static void SendLoadedOrUnloaded(VisualElement element, string method) =>
        typeof(VisualElement).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, [typeof(bool)])!
            .Invoke(element, [false]);

    static readonly HttpClient Web = new();
    static readonly System.Runtime.CompilerServices.ConditionalWeakTable<WebView, string> Pages = new();
    static int _loads;

    /// <summary>The web view's part: the page at its URL is fetched, and its text kept for the screen.</summary>
    static async void Load(WebView webView)
    {
        if ((webView.Source as UrlWebViewSource)?.Url is not { Length: > 0 } url) return;
        string shown;
        try
        {
            var response = await Web.GetAsync(url);
            string body = System.Text.RegularExpressions.Regex.Replace(await response.Content.ReadAsStringAsync(), "<[^>]*>", " ");
            shown = $"{(int)response.StatusCode}: {string.Join(' ', body.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries))}";
        }
        catch (Exception ex) { shown = "errore: " + ex.Message; }
        Pages.AddOrUpdate(webView, $"{shown} (caricamento n. {Interlocked.Increment(ref _loads)})");
    }

    static Task<bool> ShowAlert(Page page, AlertArguments alert)
    {
        Print($"ALERT [{alert.Title}] {alert.Message} ({alert.Accept ?? alert.Cancel})");
        return Task.FromResult(alert.Accept != null);
    }

    static void Execute(string line)
    {
        if (line.Length == 0) return;
        var parts = line.Split(' ', 2);
        string command = parts[0].ToLowerInvariant(), rest = parts.Length > 1 ? parts[1] : "";
        switch (command)
        {
            case "wait":
                Thread.Sleep(TimeSpan.FromSeconds(double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)));
                return;
            case "network":
                Ui.Invoke(() => { Network.Set(Enum.Parse<NetworkAccess>(rest, true)); return 0; });
                break;
            case "quit":
                Ui.Invoke(CloseWindow);
                return;
            case "show":
                Ui.Invoke(() => PrintScreen(true));
                return;
            default:
                Ui.Invoke(() => { Act(command, rest); return 0; });
                break;
        }
        Thread.Sleep(100);
        Ui.Invoke(() => PrintScreen(false));
    }

    static void Act(string command, string rest)
    {
        var page = CurrentPage ?? throw new InvalidOperationException("nessuna pagina");
        switch (command)
        {
            case "tap":
                var control = Find<View>(page, rest, v => v is Button or ImageButton);
                if (control is Button b) b.SendClicked(); else ((ImageButton)control).SendClicked();
                break;
            case "type":
                var words = rest.Split(' ', 2);
                Find<InputView>(page, words[0]).Text = words.Length > 1 ? words[1] : "";
                break;
            case "check":
            case "uncheck":
                Find<CheckBox>(page, rest).IsChecked = command == "check";
                break;
            case "back":
                if (Shell.GetBackButtonBehavior(page) is { IsEnabled: false }) throw new InvalidOperationException("indietro disattivato");
                Shell!.SendBackButtonPressed();
                break;
            case "flyout":
                if (((IFlyoutView)Shell!).FlyoutBehavior == FlyoutBehavior.Disabled) throw new InvalidOperationException("menu disattivato su questa pagina");
                var item = FlyoutItems().FirstOrDefault(e => Title(e) == rest) ?? throw new InvalidOperationException("nessuna voce " + rest);
                if (item is MenuItem menu) ((IMenuItemController)menu).Activate();
                else ((IShellController)Shell).OnFlyoutItemSelected(item);
                break;
            default:
                throw new InvalidOperationException("comando sconosciuto: " + command);
        }
        GiveHandlers();
    }

    static T Find<T>(Page page, string nameOrText, Func<T, bool>? filter = null) where T : VisualElement
    {
        var names = Names(page);
        return Controls(page).OfType<T>().Where(c => filter == null || filter(c)).FirstOrDefault(c =>
                   (names.TryGetValue(c, out var n) && n == nameOrText) || TextOf(c) == nameOrText)
               ?? throw new InvalidOperationException("nessun controllo " + nameOrText);
    }

    static string? TextOf(Element e) => e switch { Button b => b.Text, InputView i => i.Text, Label l => l.Text, _ => null };

    /// <summary>The x:Name fields of the page, by control.</summary>
    static Dictionary<object, string> Names(Page page) =>
        page.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
            .Where(f => typeof(Element).IsAssignableFrom(f.FieldType))
            .Select(f => (value: f.GetValue(page), f.Name)).Where(p => p.value != null)
            .GroupBy(p => p.value!).ToDictionary(g => g.Key, g => g.First().Name);

    /// <summary>The visible controls of the page, in order.</summary>
    static IEnumerable<VisualElement> Controls(Element root)
    {
        foreach (var child in ((IVisualTreeElement)root).GetVisualChildren().OfType<Element>())
        {
            if (child is VisualElement { IsVisible: false }) continue;
            if (child is VisualElement v) yield return v;
            foreach (var c in Controls(child)) yield return c;
        }
    }

    static IEnumerable<Element> FlyoutItems() =>
        ((IShellController)Shell!).GenerateFlyoutGrouping().SelectMany(g => g);

    static string? Title(Element e) => e is MenuItem m ? m.Text : (e as BaseShellItem)?.Title;

    static int PrintScreen(bool always)
    {
        var shell = Shell;
        var page = CurrentPage;
        if (shell == null || page == null) return 0;
        GiveHandlers();
        var names = Names(page);
        var text = new System.Text.StringBuilder();
        text.AppendLine($"== {page.GetType().Name} ==");
        foreach (var c in Controls(page))
        {
            string name = names.TryGetValue(c, out var n) ? n + " " : "";
            string state = (c.IsEnabled ? "" : " [disattivato]");
            string? line = c switch
            {
                Button b => $"Button {name}\"{b.Text}\"{state}{(b.Parent is Grid ? $" (riga {Grid.GetRow(b)}, colonna {Grid.GetColumn(b)})" : "")}",
                ImageButton ib => $"ImageButton {name}({(ib.Source as FileImageSource)?.File}){state}",
                Entry en => $"Entry {name}\"{en.Text}\"{(en.IsPassword ? " (password)" : "")}{state}",
                CheckBox cb => $"CheckBox {name}[{(cb.IsChecked ? "x" : " ")}]{state}",
                Label l when !string.IsNullOrEmpty(l.Text) => $"Label {name}\"{l.Text}\"",
                WebView w => $"WebView {name}{(w.Source as UrlWebViewSource)?.Url} [{(Pages.TryGetValue(w, out var p) ? p : "")}]",
                ProgressBar p => $"ProgressBar {name}{p.Progress:0.00}",
                _ => null,
            };
            if (line != null) text.AppendLine("  " + line);
        }
        var behavior = ((IFlyoutView)shell).FlyoutBehavior;
        text.AppendLine($"  Menu ({behavior}{(shell.FlyoutIsPresented ? ", aperto" : "")}): " +
                        string.Join(", ", FlyoutItems().Select(Title)));
        if (shell.FlyoutFooter is Label footer) text.AppendLine($"  Piede del menu: \"{footer.Text}\"");
        string screen = text.ToString();
        if (always || screen != _lastScreen) Print(screen);
        _lastScreen = screen;
        return 0;
    }
}
