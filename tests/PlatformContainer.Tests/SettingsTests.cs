/*
 * Opens the settings page of a signed-in app, and checks the stored URLs, the refusal to save an
 * empty URL, the customer-code look-up and saving with restart.
 */
using System.Text.Json.Nodes;
using Xunit;

namespace PlatformContainer.Tests;

/// <summary>Job 12: the settings page, the customer look-up, saving and restarting.</summary>
public class SettingsTests
{
    /// <summary>
    /// Returns before the page shows. Callers wait for SettingsPage themselves.
    /// </summary>
    static App OpenSettings(Backend backend)
    {
        var app = App.SignedIn(backend, out _);
        app.Send("flyout Impostazioni");
        return app;
    }

    [Fact]
    public void Settings_ShowStoredUrlsAndIp_EmptyUrlIsRefused_LookupOnlyWhileBothUrlsEmpty()
    {
        using var backend = Backend.Start();
        using var app = OpenSettings(backend);
        app.Screen("SettingsPage", $"Entry apiUrlEditor \"{backend.Url}\"", $"Entry platformUrlEditor \"{backend.Url}\"",
            $"Label indirizzoIp \"{Built.DeviceIp()}\"", "Button CercaClienteBottone \"Cerca configurazione\" [disattivato]");

        // `type` with no text empties the field. The look-up stays disabled while the other URL is
        // still filled.
        app.Send("type apiUrlEditor");
        app.Screen("SettingsPage", "Entry apiUrlEditor \"\"", "Button CercaClienteBottone \"Cerca configurazione\" [disattivato]");
        app.Send("tap Salva");
        app.Alert("[Attenzione] I campi url Api e Platform non possono essere vuoti!");

        app.Send("type platformUrlEditor");
        // The newline right after the label means no `[disattivato]` follows, so the button is
        // enabled once both URLs are empty.
        app.Screen("SettingsPage", "Entry platformUrlEditor \"\"", "Button CercaClienteBottone \"Cerca configurazione\"\n");
        // The refused save left the stored API URL unchanged.
        Assert.Equal(backend.Url, (string?)app.Prefs()["urlApi"]);
    }

    [Fact]
    public void Lookup_FillsBothUrls_UnknownCodeLeavesThem_SaveRestartsWithThem()
    {
        using var backend = Backend.Start(edit: data => data["clienti"] = JsonNode.Parse(
            """[{ "codice": "ACME", "backEndUrl": "127.0.0.1:1/api", "frontEndUrl": "127.0.0.1:1" }]"""));
        using var app = OpenSettings(backend);
        app.Screen("SettingsPage");
        // `wait 1` then `show` reprints the page after the look-up of an unknown code, whose
        // fields must still be empty.
        app.Send("type apiUrlEditor", "type platformUrlEditor", "type CodiceClienteEditor NESSUNO", "tap Cerca configurazione", "wait 1", "show");
        app.Screen("SettingsPage", "Entry CodiceClienteEditor \"NESSUNO\"", "Entry apiUrlEditor \"\"", "Entry platformUrlEditor \"\"");

        app.Send("type CodiceClienteEditor ACME", "tap Cerca configurazione");
        app.Screen("SettingsPage", "Entry apiUrlEditor \"https://127.0.0.1:1/api\"", "Entry platformUrlEditor \"https://127.0.0.1:1\"");

        app.Send("check multiOperatoreCheckBox", "type timeoutEditor 90", "tap Salva");
        app.Alert("[Informazioni] Per applicare le modifiche è necessario riavviare l'app!");
        app.Expect(e => e == "== riavvio ==", 15, "riavvio");
        app.Screen("LoginPage");
        var prefs = app.Prefs();
        Assert.Equal("https://127.0.0.1:1/api", (string?)prefs["urlApi"]);
        Assert.Equal("https://127.0.0.1:1", (string?)prefs["urlPlatform"]);
        // The checkbox and timeout are stored as the strings `"True"` and `"90"`.
        Assert.Equal("True", (string?)prefs["multiOperatore"]);
        Assert.Equal("90", (string?)prefs["automaticTimeout"]);
    }
}
