using Microsoft.UI.Xaml;

namespace PlatformContainer.WinUI
{
    /// <summary>
    /// The Windows head: WinUI starts here, and the MAUI app is made by MauiProgram.
    /// </summary>
    public partial class App : MauiWinUIApplication
    {
        public App()
        {
            this.InitializeComponent();
        }

        protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
    }
}
