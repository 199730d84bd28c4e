// Esempio d'uso della libreria SharedModels: le buste dei risultati e il modello dell'operatore.
using Newtonsoft.Json;
using SharedModels.DRARILOR;

// Una pagina di risultati: 45 record in tutto, 20 per pagina, questa è la seconda.
var articoli = Enumerable.Range(21, 20).Select(i => $"ART{i:000}").ToList();
var pagina = DRARILORResultArray<string>.createOk(articoli, 2, 20, 45);
Console.WriteLine($"{pagina} - pagina {pagina.page} di {pagina.totalPages}, {pagina.data.Count} di {pagina.totalRecords} record, da {pagina.data[0]} a {pagina.data[^1]}");

// Un risultato di errore.
var errore = DRARILORResult<DRARILORUserInfoModel>.createError("Operatore non trovato");
Console.WriteLine($"{errore} - isOk: {errore.isOk()}, isNotOk: {errore.isNotOk()}");

// L'operatore come lo legge l'app dalla risposta di fe/pinlogin.
string json = """
{ "id": "7", "username": "mrossi", "nome": "Mario", "cognome": "Rossi", "email": "mario.rossi@example.com",
  "token": "portale-123", "realToken": "api-456", "permissions": [ "udx" ] }
""";
var operatore = JsonConvert.DeserializeObject<DRARILORUserInfoModel>(json)!;
Console.WriteLine($"Operatore {operatore.nome} {operatore.cognome} ({operatore.username}), permessi: {string.Join(", ", operatore.permissions)}, callback: {operatore.getCallbackID()}");
