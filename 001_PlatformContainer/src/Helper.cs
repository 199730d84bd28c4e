/*
 * Keeps the app's shared state in static members and groups the calls that act on it: the
 * operators logged in on this device, the one currently active, the web view that shows the
 * portal, and the backend and portal URLs read from Preferences. Login stores an operator through
 * SalvaTokenOperatore, CaricaPlatform then points the web view at the portal with that operator's
 * frontend token, and Logout or DisconnettiOperatori remove operators again. Backend calls build a
 * short-lived HttpClient from the stored API URL and, where needed, a bearer header with the
 * operator's backend token. Configure and connectivityService must be set before the methods that
 * log or check the connection run.
 */
using System.Diagnostics;
using System.Net;
using System.Text;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Newtonsoft.Json;
using SharedModels.DRARILOR;
using SharedModels.ObnozoFE;

namespace PlatformContainer;

class Helper
{
	/// <summary>
	/// Set only by Configure; every method that logs uses it.
	/// </summary>
	private static ILogger _logger;

	public static void Configure(ILogger logger)
	{
		_logger = logger;
	}

	/// <summary>
	/// Each entry is one operator logged in on this device; SalvaTokenOperatore adds by Username
	/// and Logout removes by FrontendToken.
	/// </summary>
	public static List<OperatoreAccesso> OperatoriConnessi { get; set; } = new();

	/// <summary>
	/// The operator whose tokens are sent on portal and backend calls; null when nobody is active,
	/// and DisconnettiOperatori changes it while it walks the list.
	/// </summary>
	public static OperatoreAccesso? OperatoreAttuale { get; set; } = null;

	/// <summary>
	/// Written asynchronously by GetWebViewCurrentUrlAsync, so it may still hold an older value
	/// right after that call returns.
	/// </summary>
	public static string UrlCorrente { get; set; }

	public static WebView _currentWebview = null;

	public static IConnectivityService connectivityService;

	public static bool LetturaBarcode = false;

	public static string LastBarcode { get; set; }

	/// <summary>
	/// Fires every 5000 ms once started; it is not started in this class.
	/// </summary>
	public static System.Timers.Timer timerConnessione = new() { Interval = 5000 };

	/// <summary>
	/// Cleared by EseguiAggiornamento when the download or the installer start fails.
	/// </summary>
	public static bool isUpdating = false;

    public static void LogErrorGenerico(Exception ex)
	{
		// The exception message is passed as the log message, with the current time as an extra
		// argument.
		_logger.LogError(ex, ex.Message, DateTime.Now);
	}

	public static void SetDefaultUrl()
	{
		// Only empty keys get the defaults; a URL already saved is kept.
		var portalUrl = Preferences.Get(Costants.urlPlatformKey, string.Empty);
		var apiUrl = Preferences.Get(Costants.urlApiKey, string.Empty);
		if (string.IsNullOrEmpty(portalUrl))
		{
			Preferences.Set(Costants.urlPlatformKey, Costants.defaultUrl);
		}

		if (string.IsNullOrEmpty(apiUrl))
		{
			Preferences.Set(Costants.urlApiKey, Costants.defaultApiUrl);
		}
	}

	public static async Task<string> GetCurrentIp()
	{
		string ret = string.Empty;
		try
		{
			var networkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
				.ToList();

			if (networkInterfaces.Count > 0)
			{
				ret = networkInterfaces
					.SelectMany(n => n.GetIPProperties().UnicastAddresses)
					.Where(a => a.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
					.Select(a => a.Address.ToString())
					.Where(ip => ip != "0.0.0.0" && ip != "127.0.0.1")
					.First();
			}
		}
		catch (Exception ex)
		{
			await Shell.Current.DisplayAlertAsync("Errore", "Impossibile recuperare l'indirizzo IP: " + ex.Message, "OK");
			Helper.LogErrorGenerico(ex);
		}
		return ret;
	}

	public static void GetWebViewCurrentUrlAsync(WebView webView)
	{
		if (webView == null)
			return;

		try
		{
			// The script runs later on the main thread and the method returns at once, so
			// exceptions from the script happen outside this try.
			MainThread.BeginInvokeOnMainThread(async () =>
			{
				// Run the JavaScript code within the WebView context 
				Helper.UrlCorrente = await webView.EvaluateJavaScriptAsync("window.location.href");
			});
		}
		catch (Exception ex)
		{
			Helper.LogErrorGenerico(ex);
		}
	}

	public static void RestartApp()
	{
		// Operators are logged out before quitting; the new process is then started from
		// PlatformContainer.exe in the app's base directory.
		Helper.DisconnettiOperatori();
		Application.Current?.Quit();
		var baseDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
		var exePath = Path.Combine(baseDirectory, "PlatformContainer.exe");
		// Riavvia l'applicazione principale
		Process.Start(new ProcessStartInfo
		{
			FileName = exePath,
			UseShellExecute = true
		});
	}

	public static async void AbilitaMenuItem(string nomeItem, bool isVisible)
	{
		try
		{
			// Looks the item up by name in the current Shell and shows or hides it in the flyout;
			// a failed lookup or call is logged, not thrown.
			MenuItem? item = Shell.Current.FindByName<MenuItem>(nomeItem);
			Shell.SetFlyoutItemIsVisible(item, isVisible);
		}
		catch (Exception ex)
		{
			Helper.LogErrorGenerico(ex);
		}
	}

	public static async void AbilitaFlyoutItem(string nomeItem, bool isVisible)
	{
		try
		{
			FlyoutItem? item = Shell.Current.FindByName<FlyoutItem>(nomeItem);
			Shell.SetFlyoutItemIsVisible(item, isVisible);
		}
		catch (Exception ex)
		{
			Helper.LogErrorGenerico(ex);
		}
	}

	public static async void CaricaPlatform()
	{
		await Shell.Current.GoToAsync("MainPage");

		// Reports activity to the backend before the portal page loads; its result is not checked.
		await Helper.UpdateLastAction();
		string baseUrl = Preferences.Get(Costants.urlPlatformKey, string.Empty);
		if (MainPage._webView != null)
		{
			// The result is {base}/tabletview-obnozo/{FrontendToken}. With no current operator, the
			// last segment is empty.
			MainPage._webView.Source = $"{baseUrl}/tabletview-obnozo/{OperatoreAttuale?.FrontendToken}";
		}
		Helper._currentWebview = MainPage._webView;

		bool IsVisible = false;
		// The comparison ignores case, so "UDX" and "udx" both show the item; with no current
		// operator the item is hidden.
		if (OperatoreAttuale?.Permissions.Any(x => x.ToLower() == "udx") == true)
		{
			IsVisible = true;
		}

		AbilitaFlyoutItem("VisualizzaUDXItem", IsVisible);
	}

	public static async Task<bool> UpdateLastAction()
	{
		try
		{
			var urlApi = Preferences.Get(Costants.urlApiKey, string.Empty);
			using HttpClient httpClient = new HttpClient
			{
				BaseAddress = new Uri(urlApi),
				DefaultRequestHeaders =
				{
					{ "Authorization", $"Bearer {OperatoreAttuale?.BackendToken}" }
				}
			};

			// A relative path resolved against BaseAddress. A failure status is only logged and
			// still returns true; false comes only from an exception, such as an empty or
			// malformed API URL.
			using var result = await httpClient.GetAsync("fe/update-lastaction");
			if (!result.IsSuccessStatusCode)
			{
				_logger.LogError("Si è verificato un errore nell'aggiornamento dell'ultima azione - Response: {0}", result.StatusCode);
			}
			return true;
		}
		catch (Exception ex)
		{
			LogErrorGenerico(ex);
		}

		return false;
	}
	public static async Task<bool> Logout(bool chiusuraApplicazione = false)
	{
		try
		{
			// Posts the current operator's backend token as a JSON object with a token field; the
			// request and the body are waited on synchronously through Result.
			var urlDRARILORLogout = Preferences.Get(Costants.urlApiKey, string.Empty) + "/fe/pinlogout";
			using var httpClient = new HttpClient();
			httpClient.BaseAddress = new System.Uri(urlDRARILORLogout);

			var postData = JsonConvert.SerializeObject(new { token = OperatoreAttuale?.BackendToken });
			using var resultPostCW = httpClient.PostAsync(urlDRARILORLogout, new StringContent(postData, Encoding.UTF8, "application/json")).Result;
			var messaggio = resultPostCW.Content.ReadAsStringAsync().Result;
			if (resultPostCW.IsSuccessStatusCode)
			{
				// With chiusuraApplicazione true the list and current operator stay as they are,
				// which lets DisconnettiOperatori call this while it enumerates OperatoriConnessi.
				if (!chiusuraApplicazione)
				{
					await MainThread.InvokeOnMainThreadAsync(async Task<bool> () =>
					{
						Shell.Current.FlyoutIsPresented = false;
						// Rimuove l'operatore dalla lista connessi e lo imposta come corrente
						OperatoreAccesso? Operatore = OperatoriConnessi.FirstOrDefault(x => x.FrontendToken == OperatoreAttuale?.FrontendToken);
						// Matched by FrontendToken; if no entry matches, OperatoreAttuale keeps
						// its value.
						if (Operatore != null)
						{
							OperatoriConnessi.Remove(Operatore);
							OperatoreAttuale = null;
						}

						// Controlla se nella lista connessi ci sono ancora operatori
						if (Preferences.Get(Costants.multiOperatoreKey, false) && OperatoriConnessi.Count >= 1)
						{
							// Ridirige alla pagina degli operatori connessi
							await Shell.Current.GoToAsync("OperatoriPage");
						}
						else
						{
							await Shell.Current.GoToAsync("//login");
							AbilitaMenuItem("RicaricaItem", false);
							AbilitaMenuItem("LogoutItem", false);
							AbilitaFlyoutItem("VisualizzaUDXItem", false);
						}
						return true;
					});
				}
				return true;
			}
			else
			{
				// A failure status shows the server's response body and returns false.
				await MainThread.InvokeOnMainThreadAsync(async () =>
				{
					await Shell.Current.DisplayAlertAsync("Errore", $"Non è stato possibile effettuare il logout: " + messaggio, "OK");
				});
			}
		}
		catch (Exception ex)
		{
			await MainThread.InvokeOnMainThreadAsync(async () =>
			{
				await Shell.Current.DisplayAlertAsync("Errore", $"Non è stato possibile effettuare il logout: " + ex.Message, "OK");
				LogErrorGenerico(ex);
			});
		}
		return false;
	}

	public static bool SalvaTokenOperatore(DRARILORUserInfoModel userInfo)
	{
		try
		{
			// An operator already in the list by Username is made current as stored, so the tokens
			// and permissions in userInfo are not copied onto it.
			OperatoreAccesso? Operatore = OperatoriConnessi.FirstOrDefault(x => x.Username == userInfo.username);
			if (Operatore == null)
			{
				OperatoreAccesso operatore = new OperatoreAccesso()
				{
					Username = userInfo.username,
					FrontendToken = userInfo.token,
					BackendToken = userInfo.realToken,
					Permissions = userInfo.permissions
				};
				OperatoriConnessi.Add(operatore);
				OperatoreAttuale = operatore;
			}
			else
			{
				OperatoreAttuale = Operatore;
			}
			return true;
		}
		catch (Exception ex)
		{
			LogErrorGenerico(ex);
		}
		return false;
	}

	public static async Task<(bool isAlive, FEKeepAlive? keepAlive)> CheckLastUserAction(OperatoreAccesso Operatore)
	{
		try
		{
			var urlApi = Preferences.Get(Costants.urlApiKey, string.Empty);
			var urlKeepAlive = urlApi + "/fe/tablet-keepalive";

			using HttpClient httpClient = new HttpClient
			{
				BaseAddress = new Uri(urlKeepAlive),
				DefaultRequestHeaders =
				{
					{ "Authorization", $"Bearer {Operatore?.BackendToken}" }
				}
			};

			// Only 401 reports the session as dead. Any other failure status, or an exception,
			// falls through to (true, null), so the operator counts as alive with no keep-alive
			// data.
			using var result = await httpClient.GetAsync(urlKeepAlive);
			if (result.IsSuccessStatusCode)
			{
				var jsonString = await result.Content.ReadAsStringAsync();
				return (true, JsonConvert.DeserializeObject<FEKeepAlive>(jsonString));
			}
			else if (result.StatusCode == HttpStatusCode.Unauthorized)
			{
				return (false, null);
			}
		}
		catch (Exception ex)
		{
			LogErrorGenerico(ex);
		}
		return (true, null);
	}

	public static async Task<(bool Connected, string Message)> CheckBEConnectionAsync()
	{
		bool Connected = false;
		string message = "";

		// Three outcomes by connectivity: online means the backend is probed, local network only
		// gives "(Internet Missing)", neither gives "(Disconnected)". Connected is true only when
		// utility/dummy answers with a success status.
		if (connectivityService.IsConnected)
		{
			var apiUrl = Preferences.Get(Costants.urlApiKey, string.Empty);

			using HttpClient httpClient = new HttpClient
			{
				BaseAddress = new Uri(apiUrl)
			};

			try
			{
				// Only HttpRequestException is caught, so other exceptions from this request reach
				// the caller.
				using var response = await httpClient.GetAsync("utility/dummy");
				if (response.IsSuccessStatusCode)
				{
					message = "";
					Connected = true;
				}
				else
				{
					message = "(BE Unreachable)";
				}
			}
			catch (HttpRequestException)
			{
				// Il backend non risponde affatto (connessione rifiutata o host sconosciuto)
				message = "(BE Unreachable)";
			}

		}
		else if (connectivityService.IsLocalConnected)
		{
			message = "(Internet Missing)";
		}
		else
		{
			message = "(Disconnected)";
		}

		return (Connected, message);
	}

	public static string VersioneApp()
	{
		// Both values come from MAUI VersionTracking: the build number here, the display version
		// in VersioneEstesa.
		return VersionTracking.CurrentBuild;
	}

	public static string VersioneEstesa()
	{
		return VersionTracking.CurrentVersion;
	}

	/// <summary>
	/// Downloads the installer with its progress on the bar, starts it and closes the app. On a
	/// failure the update no longer counts as running.
	/// </summary>
	public static async void EseguiAggiornamento(string urlDownload, ProgressBar progressBar = null)
	{
		try
		{
			var httpClient = new HttpClient();
			using var response = await httpClient.GetAsync(urlDownload, HttpCompletionOption.ResponseHeadersRead);
			response.EnsureSuccessStatusCode();
			// Zero when the server sends no Content-Length; the bar is then never updated.
			long totale = response.Content.Headers.ContentLength ?? 0;
			// The installer keeps the last path segment of the URL as its file name and is written
			// to the temp folder, replacing a file with the same name.
			string percorsoInstaller = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(urlDownload).LocalPath));
			using (var download = await response.Content.ReadAsStreamAsync())
			using (var file = File.Create(percorsoInstaller))
			{
				var buffer = new byte[81920];
				long scaricati = 0;
				int letti;
				while ((letti = await download.ReadAsync(buffer)) > 0)
				{
					await file.WriteAsync(buffer.AsMemory(0, letti));
					scaricati += letti;
					if (progressBar != null && totale > 0)
					{
						// Example: 40960 of 163840 bytes read gives 0.25. Each chunk is at most
						// 81920 bytes, and the bar is set on the main thread after each one.
						double progresso = (double)scaricati / totale;
						await MainThread.InvokeOnMainThreadAsync(() => progressBar.Progress = progresso);
					}
				}
			}
			_logger.LogInformation("Aggiornamento scaricato in {Percorso}", percorsoInstaller);

			// Avvia l'installer e chiude l'applicazione
			Process.Start(new ProcessStartInfo
			{
				FileName = percorsoInstaller,
				UseShellExecute = true
			});
			// Reached only after the installer process has started; operators are logged out
			// before the app quits.
			Helper.DisconnettiOperatori();
			Application.Current?.Quit();
		}
		catch (Exception ex)
		{
			// Clears the flag so an update no longer counts as in progress.
			isUpdating = false;
			LogErrorGenerico(ex);
			await MainThread.InvokeOnMainThreadAsync(async () =>
			{
				await Shell.Current.DisplayAlertAsync("Errore", "Non è stato possibile eseguire l'aggiornamento: " + ex.Message, "OK");
			});
		}
	}

	public static async void DisconnettiOperatori()
	{
		foreach (var operatore in Helper.OperatoriConnessi)
		{
			// Each operator is made current in turn so Logout sends that operator's token;
			// afterwards OperatoreAttuale is left at the last one, and the list itself is not
			// emptied.
			Helper.OperatoreAttuale = operatore;
			await Helper.Logout(true);
		}
		_logger.LogInformation("Operatori disconnessi", DateTime.Now);
	}

	public static bool MonitoraggioApplicazione()
	{
		bool exited = true;
		try
		{
			// Checks the first process named PlatformContainer. If none is found the result is
			// false and operators are disconnected, as when the process is still running; an
			// exception before the check returns true without disconnecting.
			var appProcess = Process.GetProcessesByName("PlatformContainer");
			exited = appProcess?.FirstOrDefault()?.HasExited ?? false;
			if (!exited)
			{
				Helper.DisconnettiOperatori();
			}
		}
		catch (Exception ex)
		{
			LogErrorGenerico(ex);
		}
		return exited;
	}
}
