/*
 * Each test starts its own backend and app, signs in by PIN or by the device's group address, and
 * checks the printed screens, alerts and the backend's session list.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace PlatformContainer.Tests;

/// <summary>Jobs 3, 4, 9, 10 and 11: signing in, the portal, the flyout's items.</summary>
public class LoginTests
{
    [Fact]
    public void PinLogin_ShowsPortalWithToken_UdxOnlyWithPermission_RefusalShowsServerMessage()
    {
        using var backend = Backend.Start();
        using var app = App.Start(backend);
        app.Login("0000");
        app.Alert("[Attenzione] Login non riuscito: PIN non valido");

        app.Login("1234");
        var main = app.Screen("MainPage", "Operatore: mrossi", "Menu (Locked): Home, Visualizza UDX, Impostazioni, Ricarica, Logout");
        // The portal URL carries a 32-hex-digit token, which must be among the backend's open
        // sessions.
        var token = Regex.Match(main, "tabletview-obnozo/([0-9a-f]{32})").Groups[1].Value;
        Assert.Contains(token, backend.Get("/stub/sessions"));

        app.Send("flyout Logout");
        app.Screen("LoginPage");
        app.Login("5678");
        app.Screen("MainPage", "Operatore: lbianchi", "Menu (Locked): Home, Impostazioni, Ricarica, Logout");
    }

    [Fact]
    public void Login_WithApiOnClosedPort_ShowsError()
    {
        // Binding to port 0 and stopping again yields a port that nothing listens on, so the
        // sign-in gets a refused connection.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        using var app = App.Start(null, new() { ["urlApi"] = $"http://127.0.0.1:{port}", ["urlPlatform"] = $"http://127.0.0.1:{port}" });
        app.Login("1234");
        app.Alert("[Errore] Si è verificato un errore durante il login: Connection refused");
        // `show` reprints the current screen, so a fresh LoginPage entry exists after the alert.
        app.Send("show");
        app.Screen("LoginPage");
    }

    [Fact]
    public void GroupLogin_SignsTheDevicesOperatorIn()
    {
        // The group device's address is this machine's, so the app signs the group's operator in
        // with no PIN typed.
        using var backend = Backend.Start(Built.DeviceIp());
        using var app = App.Start(backend);
        app.Screen("MainPage", 15, "Operatore: reparto1", "Ricarica, Logout");
    }

    [Fact]
    public void Logout_EndsSession_BackToLoginWithMenuItemsHidden_ScreenAnswersMeanwhile()
    {
        using var backend = Backend.Start();
        using var app = App.Start(backend);
        app.Login("1234");
        app.Screen("MainPage", "Operatore: mrossi", "Visualizza UDX");
        // Delays the backend's logout answer by 4 s, so within 2 s the app must still reprint
        // MainPage while the logout is pending.
        backend.Post("/stub/ritardo/4/fe/pinlogout");

        app.Send("flyout Logout", "show");

        app.Screen("MainPage", 2, "Operatore: mrossi");
        // The closing newline makes sure Impostazioni is the last menu item.
        app.Screen("LoginPage", "pinEditor \"\"", "Menu (Disabled): Home, Impostazioni\n");
        Assert.Equal("[]", backend.Get("/stub/sessions"));
    }

    [Fact]
    public void Logout_RefusedByServer_ShowsAlert()
    {
        using var backend = Backend.Start();
        using var app = App.SignedIn(backend, out _);
        // Ending the session on the server first makes the later logout fail.
        backend.Post("/stub/end-session/mrossi");

        app.Send("flyout Logout");

        app.Alert("[Errore] Non è stato possibile effettuare il logout: Sessione non trovata");
    }

    [Fact]
    public void Reload_LoadsThePortalAgain_AlsoBackFromOtherItems()
    {
        using var backend = Backend.Start();
        using var app = App.SignedIn(backend, out var portal);
        // The load counter goes up by one on the first reload, and the test expects three more
        // than `before` after Home and Ricarica. For example, 4 becomes 5, then 7.
        var before = Regex.Match(portal, @"caricamento n\. (\d+)").Groups[1].Value;

        app.Send("flyout Ricarica");

        app.Screen("MainPage", $"Operatore: mrossi (caricamento n. {int.Parse(before) + 1})");
        app.Send("flyout Visualizza UDX");
        app.Screen("VisualizzaUDXPage", "UDX Operatore: mrossi");
        app.Send("flyout Impostazioni");
        app.Screen("SettingsPage", "Menu (Flyout): Home, Visualizza UDX, Impostazioni\n");
        app.Send("flyout Home", "flyout Ricarica");
        app.Screen("MainPage", $"Operatore: mrossi (caricamento n. {int.Parse(before) + 3})", "Ricarica, Logout");
        app.Send("flyout Logout");
        app.Screen("LoginPage");
    }

    [Fact]
    public void VisualizzaUdx_ShowsUdxViewOfOperator_MenuButtonTogglesFlyout()
    {
        using var backend = Backend.Start();
        using var app = App.SignedIn(backend, out var portal);
        var token = Regex.Match(portal, "tabletview-obnozo/([0-9a-f]{32})").Groups[1].Value;

        app.Send("flyout Visualizza UDX");
        // The UDX view uses the same session token as the portal and must have answered with
        // status 200.
        app.Screen("VisualizzaUDXPage", $"tabletview-udx/{token} [200: UDX Operatore: mrossi");
        app.Send("tap BottoneMenu");
        app.Screen("VisualizzaUDXPage", "Menu (Flyout, aperto)");
        app.Send("tap BottoneMenu");
        app.Screen("VisualizzaUDXPage", "Menu (Flyout):");
    }
}
