/*
 * Checks the app's watch of backend and network state, session ends requested on the server, and
 * the idle timeout. Each check toggles a stub route or a simulated network state and then waits
 * for the screen that follows.
 */
using System.Net.NetworkInformation;
using Xunit;

namespace PlatformContainer.Tests;

/// <summary>Jobs 5, 6 and 7: the backend watch, the remote group logout, the keep-alive.</summary>
public class SessionTests
{
    [Fact]
    public void BackendWatch_ShowsConnectionPageWithCause_BackDoesNothing_ReturnsWhenBackendAnswers()
    {
        using var backend = Backend.Start();
        using var app = App.Start(backend);
        app.Screen("LoginPage");

        backend.Post("/stub/backend/down");
        // The stub reports itself down, and the page must show the cause in its error label.
        app.Screen("ConnectionPage", 15, "Label ErrorMessage \"(BE Unreachable)\"");
        // `back` must leave the connection page in place, and `show` reprints it as proof.
        app.Send("back", "show");
        app.Screen("ConnectionPage");
        backend.Post("/stub/backend/up");
        app.Screen("LoginPage", 40);

        // `network` switches the host's simulated connectivity. Each state has its own cause text.
        app.Send("network Local");
        app.Screen("ConnectionPage", 15, "Label ErrorMessage \"(Internet Missing)\"");
        app.Send("network Internet");
        app.Screen("LoginPage", 40);
        app.Send("network None");
        app.Screen("ConnectionPage", 15, "Label ErrorMessage \"(Disconnected)\"");
    }

    [Fact]
    public void BackendDownOnMainPage_ShowsConnectionPage_ThenBackToPortal_AlsoWhenItStops()
    {
        using var backend = Backend.Start();
        using var app = App.SignedIn(backend, out _);
        backend.Post("/stub/backend/down");
        app.Screen("ConnectionPage", 15, "(BE Unreachable)");
        backend.Post("/stub/backend/up");
        app.Screen("MainPage", 40, "Operatore: mrossi");

        // Killing the backend outright must also lead to the connection page.
        backend.Dispose();
        app.Screen("ConnectionPage", 15, "(BE Unreachable)");
    }

    [Fact]
    public void GroupLogoutAskedOnServer_LogsOperatorOut_PollingLeavesNoConnectionOpen()
    {
        using var backend = Backend.Start();
        using var app = App.SignedIn(backend, out _);
        // After 20 s of polling, at most two established connections to the backend port may
        // remain.
        Thread.Sleep(20000);
        int port = new Uri(backend.Url).Port;
        // The host's web view keeps one connection; each poll closes its own.
        Assert.InRange(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections()
            .Count(c => c.RemoteEndPoint.Port == port && c.State == TcpState.Established), 0, 2);

        backend.Post("/stub/grouplogout/mrossi");

        app.Screen("LoginPage", 15, "Menu (Disabled): Home, Impostazioni\n");
        Assert.Equal("[]", backend.Get("/stub/sessions"));
    }

    [Fact]
    public void SessionEndedOnServer_AloneOperatorIsDroppedToLogin()
    {
        using var backend = Backend.Start();
        using var app = App.SignedIn(backend, out _);

        backend.Post("/stub/end-session/mrossi");

        app.Screen("LoginPage", 45);
    }

    [Fact]
    public void MultiOperator_IdlePastTimeout_SentToOperatoriPage()
    {
        using var backend = Backend.Start();
        // A timeout of 5 with multi-operator mode moves the idle app to the operators page within
        // 45 s.
        using var app = App.SignedIn(backend, out _, new() { ["multiOperatore"] = true, ["automaticTimeout"] = "5" });

        app.Screen("OperatoriPage", 45, "Button \"mrossi\" (riga 0, colonna 0)");
    }
}
