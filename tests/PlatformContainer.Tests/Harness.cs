/*
 * Starts the built stub backend and the host app as `dotnet` child processes and reads their
 * merged output, so that tests can drive the app through standard input and watch what it prints.
 * `Built` finds the program paths by walking up to the solution folder. `Started` collects every
 * output line under a lock. `Backend` waits for its listening URL before it returns. `App` cuts
 * the output into screens and alerts, and moves a cursor forward with each match so that
 * expectations must appear in order.
 */
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace PlatformContainer.Tests;

/// <summary>Paths of the built programs the tests start, found beside this test's own build.</summary>
static class Built
{
    /// <summary>
    /// Walks up from the test's build folder until one of them holds the solution file. If no such
    /// folder exists, `Parent` becomes null and the loop fails.
    /// </summary>
    static readonly string Root = FindRoot();
    /// <summary>
    /// With a base directory such as `.../bin/Debug/net10.0/`, trimming the slash leaves `net10.0`,
    /// and its parent's name, `Debug`, is reused so the stubs are taken from the same configuration
    /// as the tests.
    /// </summary>
    static readonly string Config = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/')).Parent!.Name;

    public static string Program(string name) => Path.Combine(Root, "stubs", name, "bin", Config, "net10.0", name + ".dll");
    public static string HostDir => Path.GetDirectoryName(Program("PlatformHost"))!;
    public static string BackendData => Path.Combine(Root, "stubs", "Backend", "data.json");

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "PlatformContainer.sln"))) dir = dir.Parent!;
        return dir.FullName;
    }

    /// <summary>This device's address as Helper.GetCurrentIp finds it.</summary>
    public static string DeviceIp() =>
        NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up)
            .SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
            .Select(a => a.Address.ToString()).First(ip => ip != "0.0.0.0" && ip != "127.0.0.1");
}

/// <summary>A program started by a test, its output read line by line.</summary>
abstract class Started : IDisposable
{
    /// <summary>
    /// Standard input is redirected so `App.Send` can write commands. Standard output and error
    /// both feed `Lines`, so their relative order is only as close as their handlers run.
    /// </summary>
    protected readonly Process Process;
    protected readonly List<string> Lines = new();

    protected Started(string program, IEnumerable<string> args)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
        start.ArgumentList.Add(program);
        foreach (var a in args) start.ArgumentList.Add(a);
        Process = Process.Start(start)!;
        // The handlers run on other threads, so every read and write of `Lines` takes the same
        // lock.
        Process.OutputDataReceived += (_, e) => { if (e.Data != null) lock (Lines) Lines.Add(e.Data); };
        Process.ErrorDataReceived += (_, e) => { if (e.Data != null) lock (Lines) Lines.Add(e.Data); };
        Process.BeginOutputReadLine();
        Process.BeginErrorReadLine();
    }

    public string Output { get { lock (Lines) return string.Join("\n", Lines); } }

    public void Dispose()
    {
        // `Kill(true)` also ends child processes. The exception is swallowed when the process has
        // already exited.
        try { Process.Kill(true); } catch (InvalidOperationException) { }
        Process.Dispose();
    }
}

/// <summary>stubs/Backend on a free port of 127.0.0.1, with a copy of its data that a test may change.</summary>
sealed class Backend : Started
{
    public readonly string Url;
    public readonly string DataPath;
    static readonly HttpClient Http = new();

    /// <summary>
    /// Port 0 lets the system pick a free port, and the chosen one is read back from the host's log
    /// line.
    /// </summary>
    Backend(string dataPath) : base(Built.Program("Backend"), ["--urls", "http://127.0.0.1:0", "--data", dataPath])
    {
        DataPath = dataPath;
        var deadline = DateTime.Now.AddSeconds(30);
        string? line;
        while ((line = Output.Split('\n').FirstOrDefault(l => l.Contains("Now listening on: "))) == null)
        {
            if (DateTime.Now > deadline || Process.HasExited) throw new TimeoutException("Backend non avviato:\n" + Output);
            Thread.Sleep(50);
        }
        Url = line.Split("Now listening on: ")[1].Trim();
    }

    /// <summary>The shipped data, with the group device set to groupIp, then changed by edit.</summary>
    public static Backend Start(string groupIp = "192.0.2.250", Action<JsonObject>? edit = null)
    {
        // Each backend gets its own temporary folder, so edits never touch the shipped
        // `data.json`.
        var dir = Directory.CreateTempSubdirectory("backend-").FullName;
        var data = JsonNode.Parse(File.ReadAllText(Built.BackendData))!.AsObject();
        // Only the first group's address is replaced. Tests that want the group sign-in pass
        // `Built.DeviceIp()` here.
        data["gruppi"]![0]!["ip"] = groupIp;
        edit?.Invoke(data);
        File.WriteAllText(Path.Combine(dir, "data.json"), data.ToJsonString());
        // The installer file is copied beside the data so the update test can compare the
        // downloaded bytes with it.
        File.Copy(Path.Combine(Path.GetDirectoryName(Built.BackendData)!, "PlatformContainerSetup.exe"), Path.Combine(dir, "PlatformContainerSetup.exe"));
        return new Backend(Path.Combine(dir, "data.json"));
    }

    /// <summary>
    /// Blocks on the request. `Post` returns the body whatever the status, while `GetStringAsync`
    /// throws on a non-success status.
    /// </summary>
    public string Post(string route) => Http.PostAsync(Url + route, null).Result.Content.ReadAsStringAsync().Result;
    public string Get(string route) => Http.GetStringAsync(Url + route).Result;
}

/// <summary>The app started through stubs/PlatformHost, as a user starts it here.</summary>
sealed class App : Started
{
    public readonly string PrefsPath;
    /// <summary>
    /// Index of the first entry that `Expect` has not consumed yet. It only grows.
    /// </summary>
    int _cursor;

    App(string prefsPath, string[] args) : base(Built.Program("PlatformHost"), ["--prefs", prefsPath, .. args])
    {
        PrefsPath = prefsPath;
    }

    /// <summary>Starts the app with these preferences, pointed at backend unless they say otherwise.</summary>
    public static App Start(Backend? backend, Dictionary<string, object>? prefs = null, params string[] args)
    {
        var values = new Dictionary<string, object>();
        // Without a backend none of the three URLs is set, and values from `prefs` override the
        // backend's.
        if (backend != null)
        {
            values["urlApi"] = backend.Url;
            values["urlPlatform"] = backend.Url;
            values["urlCercaCliente"] = backend.Url;
        }
        foreach (var p in prefs ?? new()) values[p.Key] = p.Value;
        var path = Path.Combine(Directory.CreateTempSubdirectory("prefs-").FullName, "preferences.json");
        // With no values no file is written, so the app starts on empty preferences, as the
        // start-up test needs.
        if (values.Count > 0) File.WriteAllText(path, JsonSerializer.Serialize(values));
        return new App(path, args);
    }

    /// <summary>Starts the app and signs mrossi in with his PIN; portal is the main page's screen.</summary>
    public static App SignedIn(Backend backend, out string portal, Dictionary<string, object>? prefs = null)
    {
        var app = Start(backend, prefs);
        app.Login("1234");
        portal = app.Screen("MainPage", "Operatore: mrossi");
        return app;
    }

    public void Send(params string[] commands)
    {
        foreach (var c in commands) Process.StandardInput.WriteLine(c);
    }

    /// <summary>Taps the keys of a PIN and Login.</summary>
    public void Login(string pin)
    {
        // Canc comes first so digits left in the PIN field don't join the new PIN.
        Send("tap Canc");
        Send(pin.Select(c => "tap " + c).ToArray());
        Send("tap Login");
    }

    /// <summary>The screens and alerts printed so far: a screen from its "== Page ==" line to the blank line.</summary>
    List<string> Entries()
    {
        // Rebuilt from all lines on every call, so an entry keeps its index as lines are appended.
        // A screen is added only once its blank line arrives, so a half-printed screen is never
        // matched. The close and restart markers look like screen headers but stand alone.
        var entries = new List<string>();
        lock (Lines)
        {
            string? screen = null;
            foreach (var line in Lines)
            {
                if (screen != null)
                {
                    if (line.Length == 0) { entries.Add(screen); screen = null; }
                    else screen += "\n" + line;
                }
                else if (line.StartsWith("== ") && line.EndsWith(" ==") && line != "== app chiusa ==" && line != "== riavvio ==") screen = line;
                else entries.Add(line);
            }
        }
        return entries;
    }

    /// <summary>Waits for the next screen or line, after the last one expected, that fits.</summary>
    public string Expect(Func<string, bool> fits, int seconds, string what)
    {
        var deadline = DateTime.Now.AddSeconds(seconds);
        while (true)
        {
            var entries = Entries();
            // Searching starts at `_cursor`, so a second `Screen("LoginPage")` needs a new
            // printout after the first match. A mismatch before the wanted entry is skipped but
            // not consumed.
            for (int i = _cursor; i < entries.Count; i++)
            {
                if (!fits(entries[i])) continue;
                _cursor = i + 1;
                return entries[i];
            }
            if (DateTime.Now > deadline) throw new TimeoutException($"Atteso in {seconds} s: {what}\nUscita:\n{Output}");
            Thread.Sleep(100);
        }
    }

    /// <summary>
    /// Every string in `contains` must appear in the same screen block. A call such as
    /// `Screen("LoginPage", 40)` binds to this overload with a 40-second wait.
    /// </summary>
    public string Screen(string page, int seconds = 15, params string[] contains) =>
        Expect(e => e.StartsWith($"== {page} ==") && contains.All(e.Contains), seconds, page + " con " + string.Join(", ", contains));

    public string Screen(string page, params string[] contains) => Screen(page, 15, contains);

    public string Alert(string contains, int seconds = 15) =>
        Expect(e => e.StartsWith("ALERT") && e.Contains(contains), seconds, "alert " + contains);

    /// <summary>Asserts that for these seconds nothing printed fits.</summary>
    public void Never(Func<string, bool> fits, int seconds, string what)
    {
        // Always sleeps the whole period, then checks only entries after the cursor, and leaves
        // the cursor where it was.
        Thread.Sleep(seconds * 1000);
        var found = Entries().Skip(_cursor).FirstOrDefault(fits);
        if (found != null) throw new Xunit.Sdk.XunitException($"Non atteso: {what}\n{found}");
    }

    public void Quit()
    {
        Send("quit");
        if (!Process.WaitForExit(30000)) throw new TimeoutException("L'app non si chiude:\n" + Output);
    }

    /// <summary>
    /// Reads the preferences file the app wrote. It throws if the file was never created.
    /// </summary>
    public JsonObject Prefs() => JsonNode.Parse(File.ReadAllText(PrefsPath))!.AsObject();
}
