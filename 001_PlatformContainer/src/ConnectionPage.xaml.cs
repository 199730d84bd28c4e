/*
 * Blocking page that shows an error message while the backend is unreachable. While it is visible,
 * it checks the backend connection every 30 seconds. Once connected, it stops polling and pops
 * itself off the navigation stack. The back button is swallowed, so the page can only be left once
 * a check succeeds.
 */
namespace PlatformContainer
{
    public partial class ConnectionPage : ContentPage
    {
        private string _message;
        private IDispatcherTimer _timer;

        public ConnectionPage(string Message)
        {
            InitializeComponent();

            _message = Message;

            // A dispatcher timer ticks on the UI thread, so Timer_Tick can call Navigation
            // directly.
            _timer = Dispatcher.CreateTimer();
            _timer.Interval = TimeSpan.FromSeconds(30);
            _timer.Tick += Timer_Tick;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ErrorMessage.Text = _message;

            _timer.Start();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            _timer.Stop();
        }

        private async void Timer_Tick(object? sender, EventArgs e)
        {
            try
            {
                (bool connesso, _) = await Helper.CheckBEConnectionAsync();

                if (connesso)
                {
                    // Interrompo il timer per non far fare doppio giro e andare in errore
                    _timer.Stop();

                    // Torno alla pagina precedente
                    await Navigation.PopAsync();
                }
            }
            catch (Exception exc)
            {
                // Errors only reach the console; the timer keeps running, so the next tick retries
                // the check.
                Console.WriteLine("Si è verificato l'errore " + exc.Message);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Devo ritornare true per non permettere il comportamento standard
            return true;
        }
    }
}
