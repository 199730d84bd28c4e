/*
 * Lets the user view and edit the app's stored connection settings. On appearing it copies the
 * saved values into the editors and check boxes. When both URLs are already stored, it locks the
 * customer-code lookup. The lookup asks a remote service for a customer's back-end and front-end
 * hosts and fills the two URL editors with them. Saving writes everything back to Preferences, but
 * only when both URLs are present, and then restarts the app. The two URL editors' Text changes
 * keep the lookup controls enabled only while both fields are empty.
 */
using System.Net.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace PlatformContainer;

public partial class SettingsPage : ContentPage
{
    private readonly ILogger<SettingsPage> _logger;

    public SettingsPage(ILogger<SettingsPage> logger)
    {
        InitializeComponent();
        _logger = logger;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        try
        {
            // Each Get returns its default when the key was never saved: empty URLs, unchecked
            // boxes and the timeout text "60".
            string urlApi = Preferences.Get(Costants.urlApiKey, string.Empty);
            string urlPlatform = Preferences.Get(Costants.urlPlatformKey, string.Empty);
            bool multioperatore = Preferences.Get(Costants.multiOperatoreKey, false);
            string timeout = Preferences.Get(Costants.timeoutAutomaticoKey, "60");
            bool riduciIcona = Preferences.Get(Costants.riduciIconaKey, false);
            apiUrlEditor.Text = urlApi;
            platformUrlEditor.Text = urlPlatform;
            // If GetCurrentIp throws, the timeout, check boxes and lookup locking below are
            // skipped, and the catch shows the alert instead.
            indirizzoIp.Text = await Helper.GetCurrentIp();
            timeoutEditor.Text = timeout;
            if (multioperatore)
                multiOperatoreCheckBox.IsChecked = true;
            if (riduciIcona)
                riduciIconaCheckBox.IsChecked = true;
            // Setting the editors' Text above already runs ControllaValoriURL; this block locks
            // the lookup from the stored values as well.
            if (!string.IsNullOrEmpty(urlApi) && !string.IsNullOrEmpty(urlPlatform))
            {
                CodiceClienteEditor.IsEnabled = false;
                CercaClienteBottone.IsEnabled = false;
            }
        }
        catch (Exception ex)
        {
            await DisplayAlertAsync("Errore", "Non è stato possibile caricare le impostazioni: " + ex.Message, "OK");
            Helper.LogErrorGenerico(ex);
        }

        // This runs after the try/catch, so the reload and logout menu items are disabled on this
        // page even when loading fails.
        Helper.AbilitaMenuItem("RicaricaItem", false);
        Helper.AbilitaMenuItem("LogoutItem", false);
    }

    private async void OnSaveButtonClicked(object sender, EventArgs e)
    {
        try
        {
            // Both URLs must be non-empty, or nothing is written and the warning below is shown;
            // the timeout is stored as the raw editor text.
            if (!string.IsNullOrEmpty(apiUrlEditor.Text) && !string.IsNullOrEmpty(platformUrlEditor.Text))
            {
                Preferences.Set(Costants.urlPlatformKey, platformUrlEditor.Text);
                Preferences.Set(Costants.urlApiKey, apiUrlEditor.Text);
                Preferences.Set(Costants.multiOperatoreKey, multiOperatoreCheckBox.IsChecked);
                Preferences.Set(Costants.timeoutAutomaticoKey, timeoutEditor.Text);
                Preferences.Set(Costants.riduciIconaKey, riduciIconaCheckBox.IsChecked);
                // The alert is awaited so the user confirms before RestartApp runs; the return
                // skips the empty-fields warning.
                await DisplayAlertAsync("Informazioni", "Per applicare le modifiche è necessario riavviare l'app!\n L'applicazione si chiuderà.", "OK");
                Helper.RestartApp();

                return;
            }

            await DisplayAlertAsync("Attenzione", "I campi url Api e Platform non possono essere vuoti!", "OK");
        }
        catch (Exception ex)
        {
            await DisplayAlertAsync("Errore", "Non è stato possibile salvare le impostazioni: " + ex.Message, "OK");
            Helper.LogErrorGenerico(ex);
        }
    }

    private async void RicaricaAppButton_Clicked(object sender, EventArgs e)
    {
        Helper.RestartApp();
    }

    private void apiUrlEditor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        ControllaValoriURL(e);
    }

    private void platformUrlEditor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        ControllaValoriURL(e);
    }

    private void ControllaValoriURL(System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only Text changes count; other editor property changes are ignored, and ToLower makes
        // the name match case-insensitive.
        if (e.PropertyName.ToLower() == "text")
        {
            if (string.IsNullOrEmpty(apiUrlEditor.Text) && string.IsNullOrEmpty(platformUrlEditor.Text))
            {
                CodiceClienteEditor.IsEnabled = true;
                CercaClienteBottone.IsEnabled = true;

                return;
            }

            CodiceClienteEditor.IsEnabled = false;
            CercaClienteBottone.IsEnabled = false;
        }
    }

    private async void CercaClienteBottone_Clicked(object sender, EventArgs e)
    {
        try
        {
            string codiceCliente = CodiceClienteEditor.Text;
            // The base comes from the stored lookup URL or the default, with the customer code
            // appended exactly as typed.
            string url = Preferences.Get(Costants.urlCercaClienteKey, Costants.defaultUrlCercaCliente) + "/api/get-customer-ep?customer_id=" + codiceCliente;
            using var httpClient = new HttpClient { BaseAddress = new Uri(url) };
            using HttpResponseMessage httpResponse = await httpClient.GetAsync(url);

            // A failed status or a null deserialized body leaves the editors unchanged and shows
            // no alert.
            if (httpResponse.IsSuccessStatusCode)
            {
                string json = await httpResponse.Content.ReadAsStringAsync();
                var response = JsonConvert.DeserializeObject<UrlCliente>(json);
                if (response != null)
                {
                    // Setting Text here fires the PropertyChanged handlers, which disable the
                    // lookup because the fields are now filled.
                    apiUrlEditor.Text = "https://" + response.backEndUrl;
                    platformUrlEditor.Text = "https://" + response.frontEndUrl;
                }
            }
        }
        catch (Exception ex)
        {
            await DisplayAlertAsync("Errore", "Non è stato possibile eseguire l'operazione: " + ex.Message, "OK");
            Helper.LogErrorGenerico(ex);
        }
    }
}
