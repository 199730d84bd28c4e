/*
 * Hosts the app's shell. It registers the navigation routes, sets the default URL, and starts a
 * shared connection timer that asks the connectivity service for a check on each tick. When the
 * shell appears, it starts the Windows monitoring service and shows the version. If the
 * multi-operator preference is set, it also runs a two-minute timer that checks each connected
 * operator's last action, drops those not renewed and returns to the root page once none remain.
 * When the shell disappears, it stops both timers and the monitoring service. Flyout items reload
 * the current web view, log out, or open the UDX page.
 */
using Microsoft.Extensions.Logging;
using SharedModels.ObnozoFE;
using static PlatformContainer.Helper;

namespace PlatformContainer
{
    public partial class AppShell : Shell
    {
        static ILogger? _logger;

        public static void Configure(ILogger logger)
        {
            _logger = logger;
        }
        
        /// <summary>
        /// The interval is set in the constructor, but this timer only starts in OnAppearing, and
        /// only in multi-operator mode.
        /// </summary>
        System.Timers.Timer _reviveTokenTimer = new System.Timers.Timer();
        
        PlatformContainer.Services.ServizioMonitoraggioApplicazione_Windows monitoraggioWindows = new PlatformContainer.Services.ServizioMonitoraggioApplicazione_Windows();
        
        public AppShell(IConnectivityService connectivityService)
        {
            InitializeComponent();
            
            Routing.RegisterRoute("MainPage", typeof(MainPage));
            Routing.RegisterRoute("SettingsPage", typeof(SettingsPage));
            Routing.RegisterRoute("LoginPage", typeof(LoginPage));
            Routing.RegisterRoute("OperatoriPage", typeof(OperatoriPage));
            Routing.RegisterRoute("VisualizzaUDXPage", typeof(VisualizzaUDXPage));
            
            Helper.SetDefaultUrl();

            // Assigned before the timer starts because TimerConnessione_Elapsed reads
            // Helper.connectivityService on every tick.
            Helper.connectivityService = connectivityService;
            Helper.timerConnessione.Elapsed += TimerConnessione_Elapsed;
            Helper.timerConnessione.Start();

            // System.Timers.Timer intervals are in milliseconds, so 120000 gives one operator
            // check round every two minutes.
            _reviveTokenTimer.Interval = 120000;
        }

        private void TimerConnessione_Elapsed(object? sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so this check starts off
            // the UI thread and the handler returns without waiting for its result.
            Helper.connectivityService.CheckConnectivityAsync();
        }
        
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            monitoraggioWindows.StartAsync(default);

            this.VersioneLabel.SetValue(Label.TextProperty, "Ver. " + Helper.VersioneEstesa());

            _reviveTokenTimer.Elapsed += ReviveTokenTimer_Elapsed;

            // The preference defaults to false when it was never stored, so the operator expiry
            // round runs only after multi-operator mode has been switched on.
            if (Preferences.Get(Costants.multiOperatoreKey, false))
            {
                _reviveTokenTimer.Start();
            }
        }

        protected override void OnDisappearing()
        {
            try
            {
                // Stopping before unsubscribing prevents new rounds, though a round already
                // awaiting the server can still finish.
                _reviveTokenTimer.Stop();
                _reviveTokenTimer.Elapsed -= ReviveTokenTimer_Elapsed;
                // timerConnessione lives in Helper and is shared by the whole app, so stopping it
                // halts connectivity polling everywhere; only the AppShell constructor starts it.
                Helper.timerConnessione.Stop();
                monitoraggioWindows.StopAsync(default);
                
                base.OnDisappearing();
            }
            catch (Exception ex) 
            {
                // A failure in any step skips the steps after it, including base.OnDisappearing,
                // and is only logged.
                Helper.LogErrorGenerico(ex);
            }
        }

        private async void ReviveTokenTimer_Elapsed(object? sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The UI thread adds and removes operators while this round waits on the server, so
                // the round walks a copy of OperatoriConnessi and makes its removals on the UI thread.
                List<OperatoreAccesso> OperatoriRimossi = new List<OperatoreAccesso>();

                Page? currentPage = Shell.Current.CurrentPage;

                // Operators are checked one at a time, each awaiting the server. For example, with
                // three connected operators where one is not renewed, the list holds two after the
                // removal below.
                foreach (OperatoreAccesso operatore in Helper.OperatoriConnessi.ToList())
                {
                    (bool appena_rinnovato, SharedModels.ObnozoFE.FEKeepAlive feKeepAlive) = await Helper.CheckLastUserAction(operatore);

                    // Se restituisce false non ho trovato l'utente o non è stato rinnovato e dico al delegato di rimuoverlo
                    if (!appena_rinnovato)
                    {
                        OperatoriRimossi.Add(operatore);
                    }
                }

                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    foreach (OperatoreAccesso operatore in OperatoriRimossi)
                    {
                        Helper.OperatoriConnessi.Remove(operatore);
                    }
                });

                // Se non ci sono più operatori connessi allora vado al login
                if (Helper.OperatoriConnessi.Count == 0)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () => await Shell.Current.Navigation.PopToRootAsync(true));
                }
            }
            catch (Exception ex)
            {
                Helper.LogErrorGenerico(ex);
            }
        }

        private void MenuItem_Clicked(object sender, EventArgs e)
        {
            // If no web view has been set, the click only closes the flyout.
            MainThread.BeginInvokeOnMainThread(async () => Helper._currentWebview?.Reload());

            Shell.Current.FlyoutIsPresented = false;
        }

        private void LogoutItem_Clicked(object sender, EventArgs e)
        {
            try
            {
                Task.Run(() => Helper.Logout(false));
            }
            catch (Exception ex)
            {
                MainThread.InvokeOnMainThreadAsync(async () => 
                {
                    // The alert and the log call run on the main thread because page UI calls must
                    // run there.
                    await DisplayAlertAsync("Errore", "Non è stato possibile effettuare il logout: " + ex.Message, "OK");
                    Helper.LogErrorGenerico(ex);
                });
            }
        }

        private void VisualizzaUDXItem_Clicked(object sender, EventArgs e)
        {
            MainThread.InvokeOnMainThreadAsync(async () => Shell.Current.GoToAsync("VisualizzaUDXPage"));
            Shell.Current.FlyoutIsPresented = false;
        }
    }
}
