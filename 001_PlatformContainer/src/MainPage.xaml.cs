/*
 * Hosts the main web view and runs three timers while the page is visible. A 5-second poll posts
 * the current operator's backend token to the group-logout endpoint, a 30-second check tests the
 * operator's last action, and a 10-second check tests the backend connection. The web view is kept
 * in a static field and handed to Helper, which lets other code reach it. OnAppearing starts the
 * timers and OnDisappearing stops them, so they only fire while this page is shown. Inactivity or
 * a lost connection sends the user to the operators page, the root page, or a connection page.
 */
using System.Net.Http.Json;

using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Newtonsoft.Json;
using SharedModels.ObnozoFE;

namespace PlatformContainer;

public partial class MainPage : ContentPage
{
    // Campo per il logger
    private readonly ILogger<MainPage> _logger;

    /// <summary>
    /// Static so other code can reach the current web view; each new MainPage overwrites it.
    /// </summary>
    public static Microsoft.Maui.Controls.WebView _webView;

    /// <summary>
    /// Both System.Timers timers raise Elapsed on a thread-pool thread, so TimeoutTimer_Elapsed
    /// moves its UI work onto the main thread.
    /// </summary>
    private System.Timers.Timer _timer = new System.Timers.Timer();
    private System.Timers.Timer _timeoutTimer = new System.Timers.Timer(); // Intervallo di 30000 millisecondi (30 secondi)
    /// <summary>
    /// Dispatcher timer: its ticks run on the UI thread, so its handler can navigate directly.
    /// </summary>
    private IDispatcherTimer _connectiontimer;

    public MainPage(ILogger<MainPage> logger)
    {

        InitializeComponent();

        Shell.Current.FlyoutBehavior = FlyoutBehavior.Locked;
        
        try
        {
            // Inizializzazione del logger
            _logger = logger;

            _timer.Interval = 5000; // Intervallo di 5 secondi
            _timer.Elapsed += Timer_Elapsed;


            _timeoutTimer.Interval = 30000; // Intervallo di 30 secondi
            _timeoutTimer.Elapsed += TimeoutTimer_Elapsed;

            _connectiontimer = Dispatcher.CreateTimer();
            _connectiontimer.Interval = TimeSpan.FromSeconds(10);
            _connectiontimer.Tick += _connectiontimer_TickAsync;

            webView.VerticalOptions = LayoutOptions.FillAndExpand;
            webView.HorizontalOptions = LayoutOptions.FillAndExpand;
            webView.Loaded += WebView_Loaded;
            
            webView.On<Android>().SetJavaScriptEnabled(true);
            _webView = webView;

            Helper._currentWebview = _webView;
        } catch (Exception ex)
        {
            _logger.LogError(ex, "Errore durante l'avvio dell'applicazione", DateTime.Now);
        }


    }

    /// <summary>
    /// Stops itself on the first failed check, otherwise every 10-second tick would push another
    /// ConnectionPage; OnAppearing starts it again when this page is shown once more.
    /// </summary>
    private async void _connectiontimer_TickAsync(object sender, EventArgs e)
    {

        try
        {
            (bool connection, string error) = await Helper.CheckBEConnectionAsync();
            if (!connection)
            {
                _connectiontimer.Stop();
                // Notifica di connessione al backend non disponibile
                await Navigation.PushAsync(new ConnectionPage(error));
            }
        } 
        catch (Exception ex)
        {
            _logger.LogError(ex, "Errore nel connectiontimer", DateTime.Now);
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Reapplied on every appearance because the constructor runs only once for this page
        // instance.
        Shell.Current.FlyoutBehavior = FlyoutBehavior.Locked;
        _timer.Start();
        _connectiontimer.Start();
        // This code only ever shows the operators button; nothing here hides it again.
        if (Preferences.Get(Costants.multiOperatoreKey, false))
        {
            BottoneOperatori.IsVisible = true;
        }

        _timeoutTimer.Start();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Stopping all three keeps their checks and navigation from firing while another page
        // covers this one.
        _timer.Stop();
        _timeoutTimer.Stop();
        _connectiontimer.Stop();
    }

    private async void WebView_Loaded(object sender, EventArgs e)
    {
        try
        {
            // Once the view is loaded, Helper is pointed at this page's web view and the reload
            // and logout menu items are enabled.
            Helper._currentWebview = _webView;
            Helper.AbilitaMenuItem("RicaricaItem", true);
            Helper.AbilitaMenuItem("LogoutItem", true);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Errore nel caricamento della WebView", DateTime.Now);
        }
    }
    private void BottoneMenu_Clicked(object sender, EventArgs e)
    {
        Shell.Current.FlyoutIsPresented = !Shell.Current.FlyoutIsPresented;
    }

    private void BottoneOperatori_Clicked(object sender, EventArgs e)
    {
        Shell.Current.GoToAsync($"OperatoriPage");
    }

    // Metodo che viene eseguito quando il timer scatta
    private async void TimeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        try
        {
            (bool valido, FEKeepAlive ka) = await Helper.CheckLastUserAction(Operatore: Helper.OperatoreAttuale);
            bool multioperatore = Preferences.Get(Costants.multiOperatoreKey, false);
            // On a failed check the current operator is removed. With none left the app pops to
            // the root and returns without stopping this timer; otherwise the timer stops and the
            // operators page opens.
            if (!valido)
            {
                await MainThread.InvokeOnMainThreadAsync(() => Helper.OperatoriConnessi.Remove(Helper.OperatoreAttuale));
                if (Helper.OperatoriConnessi.Count == 0)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                        
                    {
                        await Shell.Current.Navigation.PopToRootAsync();
                    });
                    return;
                }
                _timeoutTimer.Stop();
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {

                    await Shell.Current.GoToAsync($"OperatoriPage");
                });
                return;
            } else
            {
                if (multioperatore)
                {
                    string timeout = Preferences.Get(Costants.timeoutAutomaticoKey, "60");
                    // Only in multi-operator mode: a last action 90 s ago with timeout "60" gives
                    // 90 > 60, so the operators page opens. A null keep-alive makes the comparison
                    // false, and a non-numeric preference throws into the catch.
                    if ((DateTime.UtcNow - ka?.LastAction)?.TotalSeconds > int.Parse(timeout))
                    {
                        _timeoutTimer.Stop();
                        await MainThread.InvokeOnMainThreadAsync(async () =>
                        {

                            await Shell.Current.GoToAsync($"OperatoriPage");
                        });
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Errore nel timer di timeout", DateTime.Now);
        }
    }

    // Metodo che viene eseguito quando il timer scatta
    private async void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        try
        {
            if (Helper.connectivityService.IsConnected)
            {

                // If the stored base is not an absolute URL, the Uri constructor throws and the
                // catch logs the error.
                string url = Preferences.Get(Costants.urlApiKey, string.Empty) + "/fe/grouplogout";
                using var httpClient = new HttpClient();
                httpClient.BaseAddress = new Uri(url);
                //Object to send
                var dataToSend = new { BackendToken = Helper.OperatoreAttuale?.BackendToken };
                var json = JsonConvert.SerializeObject(dataToSend);
                //Create request
                using var response = await httpClient.PostAsync(url, new StringContent(json, System.Text.Encoding.UTF8, "application/json"));
                //Get response
                string result = await response.Content.ReadAsStringAsync();


                // Helper.Logout(false) runs only when the status code's string form equals "418";
                // any other response is ignored.
                if (response.StatusCode.ToString() == "418")
                {

                    Helper.Logout(false);
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Errore nel timer di verifica grouplogout", DateTime.Now);
        }
    }
}
