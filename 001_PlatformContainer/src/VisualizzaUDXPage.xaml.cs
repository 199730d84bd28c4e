/*
 * Shows a page in a WebView, built from the stored platform URL and the current operator's
 * front-end token, with JavaScript enabled on Android. Once the view loads, it is published
 * through Helper and the reload and logout menu items are enabled. The menu button toggles the
 * Shell flyout.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Storage;

namespace PlatformContainer;

public partial class VisualizzaUDXPage : ContentPage
{
    private readonly ILogger<VisualizzaUDXPage> _logger;
    public VisualizzaUDXPage(ILogger<VisualizzaUDXPage> logger)
    {
        InitializeComponent();

        Shell.Current.FlyoutBehavior = FlyoutBehavior.Flyout;

        try
        {
            _logger = logger;

            webView.VerticalOptions = LayoutOptions.FillAndExpand;
            webView.HorizontalOptions = LayoutOptions.FillAndExpand;

            string urlPlatform = Preferences.Get(Costants.urlPlatformKey, string.Empty);
            // With no current operator, the null-conditional gives null, which interpolates as
            // empty, so the URL ends in "/tabletview-udx/".
            string url = urlPlatform + $"/tabletview-udx/{Helper.OperatoreAttuale?.FrontendToken}";
            webView.Source = url;
            webView.Loaded += WebView_Loaded;
            webView.On<Microsoft.Maui.Controls.PlatformConfiguration.Android>().SetJavaScriptEnabled(true);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Errore durante l'avvio dell'applicazione", DateTime.Now);
        }
    }

    private void WebView_Loaded(object sender, EventArgs e)
    {
        try
        {
            // Exposes this WebView through Helper's shared field and re-enables the menu items
            // that SettingsPage disables on appearing.
            Helper._currentWebview = webView;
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
}
