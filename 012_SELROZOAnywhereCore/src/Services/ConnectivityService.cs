/*
 * Reports internet as available only when the network access is full Internet, not Local or
 * ConstrainedInternet.
 */
using SELROZO.Anywhere.Core.Interfaces;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Core.Services
{
    internal class ConnectivityService : IConnectivityService
    {
        public bool IsThereInternet => Connectivity.NetworkAccess == NetworkAccess.Internet;
    }
}
