/*
 * Checks how the static factories of the single and array result envelopes set paging, error code,
 * message and data, and how isOk, isNotOk and ToString report that state. Each test compares
 * several fields at once as one tuple.
 */
using SharedModels.DRARILOR;
using Xunit;

namespace SharedModels.Tests;

/// <summary>Job 15: the result envelopes.</summary>
public class ResultTests
{
    [Fact]
    public void CreateOk_FillsPaging()
    {
        var items = Enumerable.Range(0, 20).ToList();

        var given = DRARILORResultArray<int>.createOk(items, 2, 20, 45);
        // Total pages is 45 records over 20 per page, rounded up to 3.
        Assert.Equal((2, 20, 45, 3), (given.page, given.itemsPerPage, given.totalRecords, given.totalPages));

        // With all paging arguments zero, the expectation is page 1, with per-page size and total
        // records taken from the 20 items, so there is 1 page.
        var fromData = DRARILORResultArray<int>.createOk("letti", items, 0, 0, 0);
        Assert.Equal((1, 20, 20, 1, "letti"), (fromData.page, fromData.itemsPerPage, fromData.totalRecords, fromData.totalPages, fromData.message));

        var empty = DRARILORResultArray<int>.createOk(new List<int>());
        Assert.Equal((1, 0, 0, 0), (empty.page, empty.itemsPerPage, empty.totalRecords, empty.totalPages));

        // A negative page is expected to become 1, and the 7 records are kept. With no items,
        // per-page and total pages stay 0, yet the result still counts as ok.
        var noData = DRARILORResultArray<int>.createOk(null, -3, 0, 7);
        Assert.Equal((1, 0, 7, 0), (noData.page, noData.itemsPerPage, noData.totalRecords, noData.totalPages));
        Assert.True(noData.isOk());
    }

    [Fact]
    public void ErrorFactories_SetErrorAndMessage_LeavePagingAtZero()
    {
        var error = DRARILORResultArray<int>.createError("non trovato");
        // Error results leave the paging fields at zero and carry no data.
        Assert.Equal((DRARILORError.Error, "non trovato", 0, 0), (error.error, error.message, error.page, error.totalPages));
        Assert.Null(error.data);

        Assert.Equal((DRARILORError.InvalidParameters, ""), (DRARILORResultArray<int>.createInvalidParameter().error, DRARILORResultArray<int>.createInvalidParameter().message));
        Assert.Equal(DRARILORError.ConnectionLost, DRARILORResult<int>.createConnectionLost("timeout").error);

        var ex = new InvalidOperationException("rotto");
        var exception = DRARILORResult<string>.createException(ex);
        Assert.Equal(DRARILORError.Exception, exception.error);
        // The message holds the exception's full ToString, not just its Message text.
        Assert.Equal(ex.ToString(), exception.message);
    }

    [Fact]
    public void SingleResult_CreateOkWithStringIsTheMessage_WithMessageAndValueIsTheData()
    {
        var onlyText = DRARILORResult<string>.createOk("fatto");
        // A lone string argument becomes the message, leaving data null.
        Assert.Equal(("fatto", null), (onlyText.message, onlyText.data));

        var withData = DRARILORResult<string>.createOk(string.Empty, "valore");
        Assert.Equal("valore", withData.data);

        Assert.Equal(42, DRARILORResult<int>.createOk(42).data);
        Assert.Equal(0, DRARILORResult<int>.createOk().data);
    }

    [Fact]
    public void IsOk_IsNotOk_ToString()
    {
        var ok = DRARILORResult<int>.createOk();
        var error = DRARILORResult<int>.createError("Operatore non trovato");
        Assert.True(ok.isOk() && !ok.isNotOk());
        Assert.True(error.isNotOk() && !error.isOk());

        Assert.Equal("OK", ok.ToString());
        Assert.Equal("Error - Operatore non trovato", error.ToString());
        // A whitespace-only message is left out, so only the error name prints.
        Assert.Equal("Error", DRARILORResult<int>.createError("  ").ToString());
    }
}
