/*
 * Checks that a newer version on the backend downloads and starts the installer, and that an equal
 * version leaves the login page alone.
 */
using Xunit;

namespace PlatformContainer.Tests;

/// <summary>Job 13: the update check on the login page, and the download.</summary>
public class UpdateTests
{
    [Fact]
    public void NewerVersion_OpensUpdatingPage_DownloadsWithBarFull_StartsInstallerAndCloses()
    {
        // `"1.0.1"` is newer than the app's `1.0`, which triggers the update.
        using var backend = Backend.Start(edit: data => data["aggiornamento"]!["version"] = "1.0.1");
        using var app = App.Start(backend);
        app.Screen("UpdatingPage", "ProgressBar ProgressBar 1.00");
        app.Expect(e => e == "== app chiusa ==", 15, "app chiusa");
        // The downloaded installer in the temp folder must match the copy the backend serves, byte
        // for byte.
        Assert.Equal(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(backend.DataPath)!, "PlatformContainerSetup.exe")),
            File.ReadAllBytes(Path.Combine(Path.GetTempPath(), "PlatformContainerSetup.exe")));
        Assert.Contains("PlatformContainerSetup: programma di installazione di prova", app.Output);
        Assert.DoesNotContain("ALERT", app.Output);
    }

    [Fact]
    public void SameVersion_LeavesLoginPage()
    {
        using var backend = Backend.Start();
        using var app = App.Start(backend);
        app.Screen("LoginPage");
        // Watches for 4 s that no UpdatingPage is printed.
        app.Never(e => e.StartsWith("== UpdatingPage"), 4, "pagina di aggiornamento");
    }
}
