/*
 * Takes the connectivity service through its constructor and passes it to a new AppShell for every
 * window created, so each shell polls connectivity through that single instance.
 */
using SharedModels.ObnozoFE;

namespace PlatformContainer
{
    public partial class App : Application
    {
        private IConnectivityService _connectivityService;
        public App(IConnectivityService connectivityService)
        {
            InitializeComponent();
            _connectivityService = connectivityService;
        }

        protected override Window CreateWindow(IActivationState? activationState)
        {
            return new Window(new AppShell(_connectivityService));
        }

        public override void CloseWindow(Window window)
        {
            base.CloseWindow(window);
        }
    }
}
