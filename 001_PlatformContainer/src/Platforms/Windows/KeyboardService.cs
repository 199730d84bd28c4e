namespace PlatformContainer.Platforms.Windows
{
    public interface IKeyboardService
    {
    }

    /// <summary>
    /// The one keyboard service of the app, registered as a singleton by MauiProgram.
    /// </summary>
    public class KeyboardService : IKeyboardService
    {
        public static KeyboardService Instance { get; } = new KeyboardService();

        private KeyboardService()
        {
        }
    }
}
