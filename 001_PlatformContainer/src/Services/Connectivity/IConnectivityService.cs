namespace PlatformContainer.Services.Connectivity
{
    /// <summary>
    /// Network state as Helper, the pages and the shell's connection timer read it.
    /// </summary>
    public interface IConnectivityService
    {
        bool IsConnected { get; }
        bool IsLocalConnected { get; }
        Task<bool> CheckConnectivityAsync();
    }
}
