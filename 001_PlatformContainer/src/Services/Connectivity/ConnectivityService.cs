/*
 * Reports network state from the MAUI Connectivity API. Each property read queries the current
 * access level and gives false if the query throws. The event wraps the platform event, hooking it
 * for the first subscriber and unhooking it after the last, and forwards each change as a bool
 * meaning internet access.
 */
using Networking = Microsoft.Maui.Networking;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace PlatformContainer.Services.Connectivity
{
        public class ConnectivityService : IConnectivityService
        {

            /// <summary>
            /// Only NetworkAccess.Internet counts; Local, ConstrainedInternet or None give false.
            /// The setter writes _isConnected, which this getter never reads.
            /// </summary>
            public bool IsConnected
            {
                get
                {
                    try
                    {
                        var current = Networking.Connectivity.Current.NetworkAccess;
                        return current == Networking.NetworkAccess.Internet;
                    }
                    catch (Exception)
                    {
                        return false; 
                    }
                }
                set
                {
                    _isConnected = value;
                }
            }

            /// <summary>
            /// True only when the platform reports local-network access without internet.
            /// </summary>
            public bool IsLocalConnected
            {
                get
                {
                    try
                    {
                        var current = Networking.Connectivity.Current.NetworkAccess;
                        return current == Networking.NetworkAccess.Local;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                set
                {
                    _isLocalConnected = value;
                }
            }

            public event EventHandler<bool>? ConnectivityChanged
            {
                add
                {
                    try
                    {
                        // A null delegate means no subscribers yet, so the platform handler is
                        // attached once, before the first subscriber joins.
                        if (_connectivityChanged == null)
                            Networking.Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
                        _connectivityChanged += value;
                    }
                    catch (Exception)
                    {
                    }
                }
                remove
                {
                    try
                    {
                        _connectivityChanged -= value;
                        // The delegate becomes null once the last subscriber leaves, and the
                        // platform handler is then detached.
                        if (_connectivityChanged == null)
                            Networking.Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            /// <summary>
            /// Both are written by the setters; only _isConnected is read, by the change handler.
            /// </summary>
            private bool _isConnected, _isLocalConnected;

            private EventHandler<bool>? _connectivityChanged;

            /// <summary>
            /// Only internet access is recorded and passed to the subscribers; a change to local-only
            /// access gives false.
            /// </summary>
            private void Connectivity_ConnectivityChanged(object? sender, Networking.ConnectivityChangedEventArgs e)
            {
                try
                {
                    IsConnected = e.NetworkAccess == Networking.NetworkAccess.Internet;
                    // _isConnected holds the value set on the line above, so subscribers get the
                    // state from the event arguments, not a fresh query.
                    _connectivityChanged?.Invoke(this, _isConnected);
                }
                catch (Exception)
                {
                }
            }

            public Task<bool> CheckConnectivityAsync()
            {
                try
                {
                    // The task is already complete when returned, and no asynchronous work
                    // happens.
                    return Task.FromResult(IsConnected);
                }
                catch (Exception)
                {
                    return Task.FromResult(false);
                }
            }
        }
}
