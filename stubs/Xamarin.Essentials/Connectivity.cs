// Stand-in for Xamarin.Essentials.Connectivity (the served package's net build throws): reads this machine's
// network interfaces. An interface that is up with a gateway gives Internet, one that is up without a
// gateway gives Local, and no interface up but loopback gives None.
using System.Net.NetworkInformation;

namespace Xamarin.Essentials
{
    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess
        {
            get
            {
                var up = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .ToList();

                if (up.Any(n => n.GetIPProperties().GatewayAddresses.Count > 0))
                {
                    return NetworkAccess.Internet;
                }

                return up.Any() ? NetworkAccess.Local : NetworkAccess.None;
            }
        }
    }
}
