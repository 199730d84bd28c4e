using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.LifecycleEvents;
using CommunityToolkit.Maui.Core;
using PlatformContainer.Platforms.Windows;
using System;
#if WINDOWS
using Microsoft.UI.Windowing;
using Microsoft.UI.Interop;
using WinRT.Interop;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Storage;
#endif
using Serilog;
using Serilog.Extensions.Logging;
using PlatformContainer.Services;

namespace PlatformContainer;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {

        var builder = MauiApp.CreateBuilder(useDefaults: true);
        builder
            .UseMauiApp<App>()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                fonts.AddFont("Barlow-Regular.ttf", "BarlowRegular");
                fonts.AddFont("Barlow-SemiBold.ttf", "BarlowSemiBold");
                fonts.AddFont("Barlow-Bold.ttf", "BarlowBold");
            })
#if WINDOWS
            .ConfigureLifecycleEvents(events =>
            {
                events.AddWindows(windows =>
                {
                    windows.OnWindowCreated(window =>
                    {
                      // Read each time a window is created, so a changed setting applies to the
                      // next window. When set, the window is maximized but stays windowed.
                      // Otherwise it is full screen.
                      bool riduci = Preferences.Get(Costants.riduciIconaKey, false);

                      var hWnd = WinRT.Interop.WindowNative.GetWindowHandle(window);
                      var windowId = Microsoft.UI.Win32Interop.GetWindowIdFromWindow(hWnd);
                      AppWindow appWindow = AppWindow.GetFromWindowId(windowId);

                      if (riduci)
                      {
                          // Maximize is only available on an overlapped presenter. Any other
                          // presenter leaves the window unchanged.
                          if (appWindow.Presenter is OverlappedPresenter p)
                          {
                             p.Maximize();
                           }
                      } else
                      {
                          appWindow.SetPresenter(AppWindowPresenterKind.FullScreen);
                      }
                    });
                });
            })
#endif
            ;

        builder.UseMauiApp<App>().UseMauiCommunityToolkitCore();
        // Registrare il KeyboardService come singleton
        builder.Services.AddSingleton<IKeyboardService>(KeyboardService.Instance);
        
        // Registrare il ConnectivityService come singleton
        builder.Services.AddSingleton<IConnectivityService, ConnectivityService>();
        
        // Registrare il servizio di monitoraggio
        builder.Services.AddHostedService<ServizioMonitoraggioApplicazione_Windows>();

        // Configura Serilog per il logging
        string logsDir = GetLogDirectory();
        System.IO.Directory.CreateDirectory(logsDir);
        // With daily rolling, Serilog inserts the date between "app-" and ".log". A size roll adds
        // a numeric suffix. At most 7 files of 5,000,000 bytes each are kept. Size rolls count
        // toward those 7, so fewer than seven days may remain.
        string logFilePath = System.IO.Path.Combine(logsDir, "app-.log");
        
        Log.Logger = new LoggerConfiguration()
            .MinimumLevel.Debug()
            .MinimumLevel.Override("Microsoft", Serilog.Events.LogEventLevel.Warning)
            .Enrich.FromLogContext()
            .WriteTo.File(
                logFilePath,
                rollingInterval: RollingInterval.Day,
                rollOnFileSizeLimit: true,
                retainedFileCountLimit: 7,
                fileSizeLimitBytes: 5000000,
                outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}"
            )
            .CreateLogger();

        // Inizializzare la hook della tastiera
        try 
        {
            // If the hook cannot be created, the exception is swallowed so startup continues
            // without it.
            var hook = new WindowsKeyboardHook();

        } 
        catch (Exception)
        {

        }
            
        // Removing the default providers sends every ILogger<T> only to Serilog. dispose: true
        // lets the provider dispose Log.Logger, which flushes the file.
        builder.Logging.ClearProviders();
        builder.Logging.AddSerilog(Log.Logger, dispose: true);
        var app = builder.Build();

        // Configura la classe Helper con il logger
        Helper.Configure(app.Services.GetRequiredService<ILogger<Helper>>());
        // Configura la classe AppShell con il logger
        AppShell.Configure(app.Services.GetRequiredService<ILogger<AppShell>>());
        // Configura la classe ServizioMonitoraggioApplicazione_Windows con il logger
        ServizioMonitoraggioApplicazione_Windows.Configure(app.Services.GetRequiredService<ILogger<ServizioMonitoraggioApplicazione_Windows>>());
        return app;
    }

    private static string GetLogDirectory()
    {
        // Usa la directory dell'eseguibile così il percorso funziona
        // anche quando l'app viene avviata da Esplora risorse
        return System.IO.Path.Combine(AppContext.BaseDirectory, "logs");
    }
}
