/*
 * Unit tests of the shared models, without processes: fallbacks, reset and clone, computed text,
 * durations, date strings and JSON reading.
 */
using System.Globalization;
using Newtonsoft.Json;
using SharedModels.DRARILOR;
using SharedModels.Obnozo;
using SharedModels.ObnozoFE;
using Xunit;

namespace SharedModels.Tests;

/// <summary>Job 16: the rules of the models, and the JSON the app reads.</summary>
public class ModelTests
{
    [Fact]
    public void CallbackId_FallsBackToIdentifier()
    {
        // The callback ID falls back to the email while `callbackId` is unset or whitespace only.
        var user = new DRARILORUserInfoModel { email = "mario.rossi@example.com", username = "mrossi" };
        Assert.Equal("mario.rossi@example.com", user.getCallbackID());
        user.callbackId = " ";
        Assert.Equal("mario.rossi@example.com", user.getCallbackID());
        user.callbackId = "cb-1";
        Assert.Equal("cb-1", user.getCallbackID());
    }

    [Fact]
    public void Reset_EmptiesTheModel_CloneIsIndependent()
    {
        var movimento = new DRARILORMovimentoModel { id = "M1", quantita = 5, dataOraScadenza = DateTime.Today, campata = 3 };
        var copia = movimento.Clone();
        movimento.reset();

        // After `reset` the strings are empty, numbers are 0, the optional due date is null and
        // `dataOra` is `MinValue`. The clone keeps the old values, so it is not shared.
        Assert.Equal(("", 0m, null, 0, DateTime.MinValue), (movimento.id, movimento.quantita, movimento.dataOraScadenza, movimento.campata, movimento.dataOra));
        Assert.Equal(("M1", 5m, 3), (copia.id, copia.quantita, copia.campata));

        var giacenza = new DRARILORGiacenzaModel { lottoID = Guid.NewGuid(), articoloCodice = "A" };
        giacenza.reset();
        Assert.Equal((Guid.Empty, ""), (giacenza.lottoID, giacenza.articoloCodice));

        var materiale = new DRARILORMovimentoMaterialeModel { note = "x", quantita = 2 };
        materiale.reset();
        Assert.Equal((null, 0m), (materiale.note, materiale.quantita));

        var referenza = new DRARILORReferenzaUDXModel { statoUDXCodice = "BLOCCATA", articoloCodice = "A" };
        referenza.reset();
        Assert.Equal(("", "", "", ""), (referenza.tipoUDXCodice, referenza.statoUDXCodice, referenza.statoUDXDescrizione, referenza.articoloCodice));
    }

    [Fact]
    public void Machine_AdditionalInfo_JoinsLabelledFields()
    {
        var machine = new Machine { custField01Label = "Colore", custField01Value = "Rosso", custField02Value = "senza etichetta", custField10Label = "Taglia", custField10Value = "L" };
        // Only fields with a label count. Each becomes "Label: Value", the parts are joined by " -
        // ", and a trailing space remains. The unlabelled field 02 is dropped.
        Assert.Equal("Colore: Rosso - Taglia: L ", machine.additionalInfo);
        Assert.Equal("", new Machine().additionalInfo);
    }

    [Fact]
    public void Schedule_TotalPlannedSumsSlotDurations()
    {
        var start = new DateTime(2026, 12, 14, 8, 0, 0);
        var plan = new OperationScheduleMachinePlan
        {
            machineSlots = [new() { From = start, To = start.AddHours(1) }, new() { From = start.AddHours(2), To = start.AddHours(2.5) }]
        };
        // One hour plus half an hour gives 3600 + 1800 = 5400 seconds. No slots gives 0, and a
        // slot ending a minute before its start gives -60.
        Assert.Equal(5400, plan.TotalPlanned);
        Assert.Equal(0, new OperationScheduleMachinePlan().TotalPlanned);
        Assert.Equal(-60, new OperationScheduleSlot { From = start.AddMinutes(1), To = start }.Duration);
    }

    [Fact]
    public void DateStrings()
    {
        // Fixing the culture keeps the date text independent of the machine: day-month-year, then
        // 24-hour time. An unset end gives null, and a default ID gives "0".
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var maintenance = new MaintenanceListModel { maintenanceStart = new DateTime(2026, 3, 4, 15, 7, 0) };
        Assert.Equal("04-03-2026 15:07", maintenance.maintenanceStart_String);
        Assert.Null(maintenance.maintenanceEnd_String);
        Assert.Equal("0", new OrderChildrensTreeView().orderId_String);
    }

    [Fact]
    public void Json_TheAppReads()
    {
        var user = JsonConvert.DeserializeObject<DRARILORUserInfoModel>(
            """{ "username": "mrossi", "token": "t1", "realToken": "r1", "permissions": ["udx"] }""")!;
        Assert.Equal(("mrossi", "t1", "r1", "udx"), (user.username, user.token, user.realToken, user.permissions.Single()));
        // A missing `permissions` field stays null, not an empty list.
        Assert.Null(JsonConvert.DeserializeObject<DRARILORUserInfoModel>("""{ "username": "g" }""")!.permissions);

        var keepAlive = JsonConvert.DeserializeObject<FEKeepAlive>("""{ "LastAction": "2026-12-14T10:15:30Z" }""")!;
        // `ToUniversalTime` makes the check hold whatever `Kind` the parsed value has.
        Assert.Equal(new DateTime(2026, 12, 14, 10, 15, 30, DateTimeKind.Utc), keepAlive.LastAction.ToUniversalTime());
    }
}
