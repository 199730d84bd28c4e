// Backend: a stand-in, on 127.0.0.1, for the three servers PlatformContainer talks to: the
// company's REST API (urlApi), its web portal (urlPlatform) and the customer directory
// (urlCercaCliente). Operators, group devices, customers and the update come from a JSON file
// (--data FILE, default data.json beside the program), read again on every request; sessions are
// kept in memory. The routes under /stub/ are the other side of the server, for a person trying
// the app.
using System.Collections.Concurrent;
using System.Text.Json;
using SharedModels.DRARILOR;
using SharedModels.ObnozoFE;

var builder = WebApplication.CreateBuilder(args);
string dataPath = Path.GetFullPath(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json"));
var app = builder.Build();

var sessions = new ConcurrentDictionary<string, Sessione>();
bool backendGiu = false;
var ritardi = new ConcurrentDictionary<string, int>();
var json = new JsonSerializerOptions(JsonSerializerDefaults.Web);

// A slow server: a route given a delay under /stub/ritardo answers that many seconds late.
app.Use(async (context, next) =>
{
    if (ritardi.TryGetValue(context.Request.Path.Value ?? "", out int secondi)) await Task.Delay(secondi * 1000);
    await next();
});

Dati Leggi() => JsonSerializer.Deserialize<Dati>(File.ReadAllText(dataPath), json)!;

Sessione? PerBearer(HttpRequest request)
{
    string header = request.Headers.Authorization.ToString();
    string token = header.StartsWith("Bearer ") ? header["Bearer ".Length..] : "";
    return sessions.TryGetValue(token, out var s) && s.Attiva ? s : null;
}

IResult Accedi(Operatore operatore)
{
    var sessione = new Sessione(operatore.Username, Guid.NewGuid().ToString("N"), Guid.NewGuid().ToString("N"));
    sessions[sessione.RealToken] = sessione;
    return Results.Json(new DRARILORUserInfoModel
    {
        id = operatore.Username,
        codice = operatore.Username,
        username = operatore.Username,
        nome = operatore.Nome,
        cognome = operatore.Cognome,
        ruolo = operatore.Ruolo,
        token = sessione.Token,
        realToken = sessione.RealToken,
        permissions = operatore.Permessi,
    });
}

app.MapPost("/fe/pinlogin", (Accesso richiesta) =>
{
    var operatore = Leggi().Operatori.FirstOrDefault(o => o.Pin != "" && o.Pin == richiesta.Pin);
    return operatore == null ? Results.Text("PIN non valido", statusCode: 401) : Accedi(operatore);
});

app.MapPost("/fe/grouplogin", (Accesso richiesta) =>
{
    var dati = Leggi();
    var gruppo = dati.Gruppi.FirstOrDefault(g => g.Ip == richiesta.Ip);
    var operatore = dati.Operatori.FirstOrDefault(o => o.Username == gruppo?.Username);
    return operatore == null ? Results.Text("Nessun operatore per il dispositivo " + richiesta.Ip, statusCode: 404) : Accedi(operatore);
});

app.MapPost("/fe/pinlogout", (Uscita richiesta) =>
{
    if (richiesta.Token == null || !sessions.TryGetValue(richiesta.Token, out var s) || !s.Attiva)
        return Results.Text("Sessione non trovata", statusCode: 404);
    s.Attiva = false;
    return Results.Ok();
});

app.MapPost("/fe/grouplogout", (UscitaGruppo richiesta) =>
    richiesta.BackendToken != null && sessions.TryGetValue(richiesta.BackendToken, out var s) && s.Attiva && s.UscitaGruppo
        ? Results.StatusCode(418)
        : Results.Ok());

app.MapGet("/fe/tablet-keepalive", (HttpRequest request) =>
    PerBearer(request) is { } s ? Results.Json(new FEKeepAlive { LastAction = s.UltimaAzione }) : Results.Unauthorized());

app.MapGet("/fe/update-lastaction", (HttpRequest request) =>
{
    if (PerBearer(request) is not { } s) return Results.Unauthorized();
    s.UltimaAzione = DateTime.UtcNow;
    return Results.Json(new FEKeepAlive { LastAction = s.UltimaAzione });
});

app.MapGet("/utility/dummy", () => backendGiu ? Results.StatusCode(503) : Results.Ok());

IResult Portale(string vista, string token)
{
    var s = sessions.Values.FirstOrDefault(x => x.Token == token && x.Attiva);
    return s == null
        ? Results.Content("<html><body>Sessione non valida</body></html>", "text/html", statusCode: 404)
        : Results.Content($"<html><body><h1>{vista}</h1><p>Operatore: {s.Username}</p></body></html>", "text/html");
}

app.MapGet("/tabletview-obnozo/{token}", (string token) => Portale("Portale", token));
app.MapGet("/tabletview-udx/{token}", (string token) => Portale("UDX", token));

app.MapGet("/api/get-customer-ep", (string? customer_id) =>
    Leggi().Clienti.FirstOrDefault(c => c.Codice == customer_id) is { } c
        ? Results.Json(new { backEndUrl = c.BackEndUrl, frontEndUrl = c.FrontEndUrl })
        : Results.NotFound());

app.MapGet("/fe/check-update", (HttpRequest request) =>
{
    var aggiornamento = Leggi().Aggiornamento;
    return Results.Json(new { version = aggiornamento.Version, downloadUri = $"{request.Scheme}://{request.Host}/download/{aggiornamento.File}" });
});

app.MapGet("/download/{file}", (string file) =>
{
    string path = Path.Combine(Path.GetDirectoryName(dataPath)!, Path.GetFileName(file));
    return File.Exists(path) ? Results.File(path, "application/octet-stream", Path.GetFileName(path)) : Results.NotFound();
});

// The other side of the server.
IResult PerOperatore(string username, Action<Sessione> azione)
{
    var attive = sessions.Values.Where(s => s.Username == username && s.Attiva).ToList();
    attive.ForEach(azione);
    return Results.Text($"{attive.Count} sessioni di {username}\n");
}

app.MapPost("/stub/grouplogout/{username}", (string username) => PerOperatore(username, s => s.UscitaGruppo = true));
app.MapPost("/stub/end-session/{username}", (string username) => PerOperatore(username, s => s.Attiva = false));
app.MapPost("/stub/backend/{stato}", (string stato) =>
{
    backendGiu = stato == "down";
    return Results.Text(backendGiu ? "backend giù\n" : "backend su\n");
});
app.MapPost("/stub/ritardo/{secondi:int}/{**percorso}", (int secondi, string percorso) =>
{
    ritardi["/" + percorso] = secondi;
    return Results.Text($"/{percorso} risponde dopo {secondi} s\n");
});
app.MapGet("/stub/sessions", () => Results.Json(sessions.Values.Where(s => s.Attiva)));

app.Run();

record Operatore(string Username, string Pin, string Nome, string Cognome, string Ruolo, List<string> Permessi);
record Gruppo(string Ip, string Username);
record Cliente(string Codice, string BackEndUrl, string FrontEndUrl);
record Aggiornamento(string Version, string File);
record Dati(List<Operatore> Operatori, List<Gruppo> Gruppi, List<Cliente> Clienti, Aggiornamento Aggiornamento);
record Accesso(string? Ip, string? Pin);
record Uscita(string? Token);
record UscitaGruppo(string? BackendToken);

class Sessione(string username, string token, string realToken)
{
    public string Username { get; } = username;
    public string Token { get; } = token;
    public string RealToken { get; } = realToken;
    public bool Attiva { get; set; } = true;
    public bool UscitaGruppo { get; set; }
    public DateTime UltimaAzione { get; set; } = DateTime.UtcNow;
}
