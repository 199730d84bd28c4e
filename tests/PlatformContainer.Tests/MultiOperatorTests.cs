/*
 * Runs the app in multi-operator mode against a backend that has two extra PIN operators and whose
 * group device is this machine, and checks the operators page's grid and who remains after logouts
 * and server-side session ends.
 */
using System.Text.Json.Nodes;
using Xunit;

namespace PlatformContainer.Tests;

/// <summary>Job 8, and job 7 with other operators left: several operators on one tablet.</summary>
public class MultiOperatorTests
{
    static Backend StartBackend() => Backend.Start(Built.DeviceIp(), data =>
    {
        data["operatori"]!.AsArray().Add(JsonNode.Parse("""{ "username": "gverdi", "pin": "1111", "nome": "G", "cognome": "Verdi", "ruolo": "Operatore", "permessi": [] }"""));
        data["operatori"]!.AsArray().Add(JsonNode.Parse("""{ "username": "aneri", "pin": "2222", "nome": "A", "cognome": "Neri", "ruolo": "Operatore", "permessi": [] }"""));
    });

    /// <summary>
    /// The idle timeout is set high so the idle move to OperatoriPage does not fire during these
    /// tests.
    /// </summary>
    static App StartApp(Backend backend) => App.Start(backend, new() { ["multiOperatore"] = true, ["automaticTimeout"] = "600" });

    /// <summary>
    /// Opens the operators page, taps add, signs the next operator in, and waits for that
    /// operator's portal.
    /// </summary>
    static void AddOperator(App app, string pin, string username)
    {
        app.Send("tap BottoneOperatori");
        app.Screen("OperatoriPage");
        app.Send("tap Aggiungi operatore");
        app.Screen("LoginPage");
        app.Login(pin);
        app.Screen("MainPage", "Operatore: " + username);
    }

    [Fact]
    public void Operators_ListedThreeARow_TapLoadsTheirPortal_LogoutLeavesOthers()
    {
        using var backend = StartBackend();
        using var app = StartApp(backend);
        app.Login("1234");
        app.Screen("MainPage", "Operatore: mrossi", "ImageButton BottoneOperatori (cambio_oper.png)");
        AddOperator(app, "5678", "lbianchi");
        AddOperator(app, "1111", "gverdi");
        AddOperator(app, "2222", "aneri");

        app.Send("tap BottoneOperatori");
        // Buttons fill three columns per row, so the fourth operator lands on row 1, column 0.
        app.Screen("OperatoriPage", "Button \"mrossi\" (riga 0, colonna 0)", "Button \"lbianchi\" (riga 0, colonna 1)",
            "Button \"gverdi\" (riga 0, colonna 2)", "Button \"aneri\" (riga 1, colonna 0)", "Button AggiungiOperatoreBottone");
        app.Send("tap mrossi");
        app.Screen("MainPage", "Operatore: mrossi");

        app.Send("flyout Logout");
        // After the first operator logs out, the rest move up one slot, and the fourth reaches row
        // 0, column 2.
        var rest = app.Screen("OperatoriPage", "Button \"lbianchi\" (riga 0, colonna 0)", "Button \"aneri\" (riga 0, colonna 2)");
        Assert.DoesNotContain("mrossi", rest);
        Assert.DoesNotContain("mrossi", backend.Get("/stub/sessions"));
    }

    [Fact]
    public void SessionEndedOnServer_WithOthersLeft_SentToOperatoriPage()
    {
        using var backend = StartBackend();
        using var app = StartApp(backend);
        app.Login("5678");
        app.Screen("MainPage", "Operatore: lbianchi");
        AddOperator(app, "1234", "mrossi");

        backend.Post("/stub/end-session/mrossi");

        // 45 s leaves time for the app's next check to notice the ended session.
        var rest = app.Screen("OperatoriPage", 45, "Button \"lbianchi\" (riga 0, colonna 0)");
        Assert.DoesNotContain("mrossi", rest);
    }

    [Fact]
    public void ShellRound_RemovesOperatorWhoseSessionEnded_AlsoWhenOneSignsInDuringIt()
    {
        using var backend = StartBackend();
        var started = DateTime.Now;
        using var app = StartApp(backend);
        app.Login("1234");
        app.Screen("MainPage", "Operatore: mrossi");
        AddOperator(app, "5678", "lbianchi");

        backend.Post("/stub/end-session/mrossi");
        // The round, two minutes after the start, waits 15 s on each operator's keep-alive.
        backend.Post("/stub/ritardo/15/fe/tablet-keepalive");
        // `Thread.Sleep` with a negative span throws, so this relies on the earlier steps
        // finishing before 125 s.
        Thread.Sleep(started.AddSeconds(125) - DateTime.Now);
        AddOperator(app, "1111", "gverdi");
        Thread.Sleep(started.AddSeconds(160) - DateTime.Now);

        app.Send("tap BottoneOperatori");
        var rest = app.Screen("OperatoriPage", "Button \"lbianchi\" (riga 0, colonna 0)", "Button \"gverdi\" (riga 0, colonna 1)");
        Assert.DoesNotContain("mrossi", rest);
    }
}
