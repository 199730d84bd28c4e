/*
 * Runs the operator login screen, where a PIN is typed on an on-screen keypad and posted to the
 * configured API, and where three timers run while the page is visible. A 5-second timer tries a
 * PIN-less group login, a 1-second timer checks the server for a newer app version, and a
 * 10-second dispatcher timer checks the backend connection. All three start in OnAppearing and
 * stop in OnDisappearing. Any successful login stores the operator through
 * Helper.SalvaTokenOperatore and then calls Helper.CaricaPlatform.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Timers;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Dispatching;
using Newtonsoft.Json;
using SharedModels.DRARILOR;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
using Timer = System.Timers.Timer;

namespace PlatformContainer;

[QueryProperty(nameof(StartTimer), "startTimer")]

public partial class LoginPage : ContentPage
{
    private readonly ILogger<LoginPage> _logger;
    /// <summary>
    /// Automatic group-login timer. Its Elapsed event runs off the UI thread, so UI work started
    /// from it is marshalled to the main thread.
    /// </summary>
    private readonly System.Timers.Timer _timer = new();
    private readonly System.Timers.Timer _checkUpdateTimer = new();
    /// <summary>
    /// Set while a group-login request is in flight, so a tick that arrives during a slow request
    /// returns at once.
    /// </summary>
    private bool timerRunning = false;
    private bool _startTimer = true;
    /// <summary>
    /// Created from the page Dispatcher, so its Tick runs on the UI thread and can navigate
    /// directly.
    /// </summary>
    private IDispatcherTimer _connectiontimer;

    /// <summary>
    /// Filled from the "startTimer" navigation query parameter. When it is false, the automatic
    /// group-login timer is not started.
    /// </summary>
    public bool StartTimer
    {
        get => _startTimer;
        set => _startTimer = value;
    }

    public LoginPage(ILogger<LoginPage> logger)
    {
        InitializeComponent();
        _timer.Interval = 5000;
        _checkUpdateTimer.Interval = 1000;
        _connectiontimer = Dispatcher.CreateTimer();
        _connectiontimer.Interval = TimeSpan.FromSeconds(10);
        _connectiontimer.Tick += _connectiontimer_TickAsync;

        // Reload, logout and UDX items stay disabled until an operator is logged in. OnAppearing
        // repeats this for every later visit.
        Helper.AbilitaMenuItem("RicaricaItem", false);
        Helper.AbilitaMenuItem("LogoutItem", false);
        Helper.AbilitaFlyoutItem("VisualizzaUDXItem", false);

        _logger = logger;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        _logger.LogInformation("Applicazione avviata. Versione: {VersioneApp}, Versione estesa: {VersioneEstesa}", Helper.VersioneApp(), Helper.VersioneEstesa());
        Shell.Current.FlyoutBehavior = FlyoutBehavior.Disabled;
        // Clears any leftover PIN on each visit so the next operator starts empty.
        pinEditor.ClearValue(Entry.TextProperty);
        pinEditor.Focus();
        // Timer automatica login
        if(StartTimer && !Preferences.Get(Costants.multiOperatoreKey, false))
        {
            // Automatic login runs only when allowed by the query parameter and the multi-operator
            // preference is off. That preference defaults to false when unset.
            _timer.Start();
            _timer.Elapsed += Timer_Elapsed;
        }
        _checkUpdateTimer.Start();
        _checkUpdateTimer.Elapsed += _checkUpdateTimer_Elapsed;
        _connectiontimer.Start();

        Helper.AbilitaMenuItem("RicaricaItem", false);
        Helper.AbilitaMenuItem("LogoutItem", false);
        Helper.AbilitaFlyoutItem("VisualizzaUDXItem", false);

    }

    private async void _checkUpdateTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
        try
        {
            // An empty URL means the API is not configured, so no check is made.
            string urlApi = Preferences.Get(Costants.urlApiKey, string.Empty);
            // Nessun controllo mentre un aggiornamento è già in corso o senza rete
            if (Helper.isUpdating || string.IsNullOrEmpty(urlApi) || !Helper.connectivityService.IsConnected)
            {
                return;
            }

            string url = urlApi + "/fe/check-update";
            using var httpClient = new HttpClient { BaseAddress = new Uri(url) };
            using HttpResponseMessage response = await httpClient.GetAsync(url);
            if (response.IsSuccessStatusCode)
            {
                var aggiornamento = JsonConvert.DeserializeObject<CheckUpdateResponse>(await response.Content.ReadAsStringAsync());
                // Aggiorna solo se la versione sul server è più recente di quella dell'app
                if (aggiornamento != null && !Helper.isUpdating && Version.Parse(aggiornamento.version) > Version.Parse(Helper.VersioneEstesa()))
                {
                    // Set before navigating so that later ticks return at the first check instead
                    // of pushing a second UpdatingPage.
                    Helper.isUpdating = true;
                    _logger.LogInformation("Nuova versione disponibile: {Versione}", aggiornamento.version);
                    // Elapsed runs on a pool thread, so the navigation is sent to the main thread.
                    await MainThread.InvokeOnMainThreadAsync(() => Navigation.PushAsync(new UpdatingPage(aggiornamento)));
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Errore nel controllo aggiornamenti", DateTime.Now);
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Timers stop whenever the page is hidden. OnAppearing starts them again.
        _timer.Stop();
        _checkUpdateTimer.Stop();
        _connectiontimer.Stop();
    }

    /// <summary>
    /// Posts the device IP with an empty PIN to /fe/grouplogin. A non-success status, a null body
    /// or a failed save does nothing, and the next tick tries again.
    /// </summary>
    private async Task Timer_Elapsed_Async()
    {
        if (timerRunning)
        {
            return;
        }
        timerRunning = true;
        try
        {
            string urlApi = Preferences.Get(Costants.urlApiKey, string.Empty);
            if (string.IsNullOrEmpty(urlApi))
            {
                // Gestisci il caso in cui l'URL non è configurato
                timerRunning = false;
                return;
            }

            if (Helper.connectivityService.IsConnected)
            {
                string url = urlApi + "/fe/grouplogin";
                using var httpsClient = new HttpClient { BaseAddress = new Uri(url) };
                var ip = await Helper.GetCurrentIp();
                var dataToSend = new { ip = ip, pin = string.Empty };
                var json = JsonConvert.SerializeObject(dataToSend);
                using HttpResponseMessage response = await httpsClient.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
                string responseData = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    var operatoreUDC = JsonConvert.DeserializeObject<DRARILORUserInfoModel>(responseData);
                    if (operatoreUDC != null)
                    {
                        // Save data
                        if (Helper.SalvaTokenOperatore(operatoreUDC))
                        {
                            // CaricaPlatform changes the UI, so it runs on the main thread rather
                            // than the timer thread.
                            await MainThread.InvokeOnMainThreadAsync(() =>
                            {
                                Helper.CaricaPlatform();
                                return Task.CompletedTask;
                            });
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Errore nel timer di login automatico", DateTime.Now);
        }
        timerRunning = false;
    }

    private void Timer_Elapsed(object sender, ElapsedEventArgs e)
    {
        // Fire-and-forget. The async method catches and logs its own exceptions.
        Timer_Elapsed_Async();
    }

    // Login button clicked
    private async void OnLoginButtonClicked(object sender, EventArgs e)
    {
        // Failures from the IP lookup, the request or deserialization land in the catch, which
        // shows the message and logs it.
        try
        {
            var pin = pinEditor.Text;
            string urlApi = Preferences.Get(Costants.urlApiKey, string.Empty);
            if (string.IsNullOrEmpty(urlApi))
            {
                await DisplayAlertAsync("Errore", "URL base non configurato", "OK");
                return;
            }
            string url = urlApi + "/fe/pinlogin";

            using var httpsClient = new HttpClient { BaseAddress = new Uri(url) };
            var ip = await Helper.GetCurrentIp();
            var dataToSend = new { ip = ip, pin = pin };
            var json = JsonConvert.SerializeObject(dataToSend);
            using HttpResponseMessage response = await httpsClient.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
            string responseData = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                DRARILORUserInfoModel? operatoreUDC = JsonConvert.DeserializeObject<DRARILORUserInfoModel>(responseData);
                // A null deserialized model is passed on as is, and a false result keeps the
                // operator on this page.
                if (!Helper.SalvaTokenOperatore(operatoreUDC))
                {
                    await DisplayAlertAsync("Errore", $"Impossibile effettuare la login dell'operatore.", "OK");
                    Helper.AbilitaFlyoutItem("VisualizzaUDXItem", false);
                    return;
                }


                _logger.LogInformation("Login effettuato con successo per l'operatore: {Operatore}, ID: {IdOperatore}", operatoreUDC?.username, operatoreUDC?.id);
                // Already on the UI thread here, because this runs from a click handler.
                Helper.CaricaPlatform();
            }
            else
            {
                // Shows the server's response body to explain the failed login.
                await DisplayAlertAsync("Attenzione", "Login non riuscito: " + responseData, "OK");
            }
        }
        catch (Exception ex)
        {
            await DisplayAlertAsync("Errore", "Si è verificato un errore durante il login: " + ex.Message, "OK");
            _logger.LogError(ex, "Errore durante il login", DateTime.Now);
        }
    }

    // Eventi bottoni
    private void Bottone1_Clicked(object sender, EventArgs e)
    {
        // Each digit button appends its digit. Concatenating a null Text yields just the digit, so
        // "1" starts a new PIN.
        pinEditor.Text = pinEditor.Text + "1";
    }

    private void Bottone2_Clicked(object sender, EventArgs e)
    {
        pinEditor.Text = pinEditor.Text + "2";
    }

    private void Bottone3_Clicked(object sender, EventArgs e)
    {
        pinEditor.Text = pinEditor.Text + "3";
    }

    private void Bottone4_Clicked(object sender, EventArgs e)
    {
        pinEditor.Text = pinEditor.Text + "4";
    }

    private void Bottone5_Clicked(object sender, EventArgs e)
    {
        pinEditor.Text = pinEditor.Text + "5";
    }

    private void Bottone6_Clicked(object sender, EventArgs e)
    {
        pinEditor.Text = pinEditor.Text + "6";
    }

    private void Bottone7_Clicked(object sender, EventArgs e)
    {
        pinEditor.Text = pinEditor.Text + "7";
    }

    private void Bottone8_Clicked(object sender, EventArgs e)
    {
        pinEditor.Text = pinEditor.Text + "8";
    }

    private void Bottone9_Clicked(object sender, EventArgs e)
    {
        pinEditor.Text = pinEditor.Text + "9";
    }
    private void Bottone0_Clicked(object sender, EventArgs e)
    {
        pinEditor.Text = pinEditor.Text + "0";
    }


    private void BottoneBack_Clicked(object sender, EventArgs e)
    {
        // Removes the last character, so "123" becomes "12". A null or empty PIN is left
        // unchanged.
        if(pinEditor.Text != null && pinEditor.Text.Length > 0)
        {
            pinEditor.Text = pinEditor.Text.Substring(0,(pinEditor.Text.Length-1));
        }
    }

    private void BottoneCanc_Clicked(object sender, EventArgs e)
    {
        // Clears the whole PIN in one step.
        pinEditor.Text= string.Empty;
    }

    private void pinEditor_Focused(object sender, FocusEventArgs e)
    {
    }

    private void pinEditor_Loaded(object sender, EventArgs e)
    {
        _ = MainThread.InvokeOnMainThreadAsync(async () =>
        {
            // A short wait lets the entry finish loading before focus is requested.
            await Task.Delay(50);  // Attesa per garantire che il controllo sia pronto
            pinEditor.Focus();
        });
    }

    /// <summary>
    /// Each tick asks Helper.CheckBEConnectionAsync whether the backend answers. It returns a flag
    /// and an error text for ConnectionPage.
    /// </summary>
    private async void _connectiontimer_TickAsync(object sender, EventArgs e)
    {
        try
        {
            (bool isBEConnected, string error) = await Helper.CheckBEConnectionAsync();
            if (!isBEConnected)
            {
                // The timer is stopped before navigating, so one outage pushes only one
                // ConnectionPage. It restarts when this page appears again.
                _connectiontimer.Stop();
                await Navigation.PushAsync(new ConnectionPage(error));
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Errore nel connectiontimer", DateTime.Now);
        }
    }

}
