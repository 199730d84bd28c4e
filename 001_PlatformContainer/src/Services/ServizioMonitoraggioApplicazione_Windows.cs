using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace PlatformContainer.Services
{
    /// <summary>
    /// Runs while the shell is shown; when it stops, as the app closes, every connected operator
    /// is logged out (Helper.MonitoraggioApplicazione).
    /// </summary>
    public class ServizioMonitoraggioApplicazione_Windows : IHostedService
    {
        static ILogger? _logger;

        public static void Configure(ILogger logger)
        {
            _logger = logger;
        }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            _logger?.LogInformation("Monitoraggio applicazione avviato");
            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            try
            {
                _logger?.LogInformation("Chiusura applicazione: disconnessione operatori");
                Helper.MonitoraggioApplicazione();
            }
            catch (Exception ex)
            {
                Helper.LogErrorGenerico(ex);
            }
            return Task.CompletedTask;
        }
    }
}
