/*
 * Checks start-up without a backend, the PIN keypad, and that quitting ends the server sessions.
 */
using Xunit;

namespace PlatformContainer.Tests;

/// <summary>Jobs 1, 2 and 14: start-up, the PIN keypad, closing the window.</summary>
public class StartTests
{
    [Fact]
    public void StartWithEmptyPreferences_StoresDefaults_ShowsLogin_WritesLog()
    {
        var started = DateTime.Now;
        // With no backend and no preferences, no preferences file exists, and `--network None`
        // keeps the app offline.
        using var app = App.Start(null, null, "--network", "None");
        app.Screen("LoginPage", "Entry pinEditor \"\" (password)", "Menu (Disabled): Home, Impostazioni", "Piede del menu: \"Ver. 1.0\"");
        app.Quit();

        var prefs = app.Prefs();
        Assert.Equal("https://dev-api.servizi-demo.example", (string?)prefs["urlApi"]);
        Assert.Equal("https://dev.portale-demo.example", (string?)prefs["urlPlatform"]);
        // Only logs written since this test started count, so older runs' files are ignored.
        var logs = new DirectoryInfo(Path.Combine(Built.HostDir, "logs")).GetFiles("app-*.log").Where(f => f.LastWriteTime >= started);
        Assert.Contains(logs, f => File.ReadAllText(f.FullName).Contains("Applicazione avviata. Versione: 0, Versione estesa: 1.0"));
    }

    [Fact]
    public void Keypad_AppendsDigits_ArrowRemovesLast_CancClears()
    {
        using var app = App.Start(null, null, "--network", "None");
        app.Screen("LoginPage");
        app.Send("tap 7", "tap 0", "tap 3");
        app.Screen("LoginPage", "pinEditor \"703\"");
        app.Send("tap ←");
        app.Screen("LoginPage", "pinEditor \"70\"");
        app.Send("tap Canc");
        app.Screen("LoginPage", "pinEditor \"\"");
        // Deleting from an empty PIN must leave it empty, and `show` gives a fresh screen to
        // check.
        app.Send("tap ←");
        app.Send("show");
        app.Screen("LoginPage", "pinEditor \"\"");
    }

    [Fact]
    public void ClosingTheWindow_LogsEveryOperatorOut()
    {
        using var backend = Backend.Start();
        using var app = App.SignedIn(backend, out _);
        Assert.Contains("mrossi", backend.Get("/stub/sessions"));

        app.Quit();

        Assert.Equal("[]", backend.Get("/stub/sessions"));
    }
}
