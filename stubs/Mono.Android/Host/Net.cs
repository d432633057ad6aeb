// Stand-in for Android.Net (+Http, Wifi): Uri, and a ConnectivityManager that reports a connected Wi-Fi network.
namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }

    public enum TransportType { Cellular = 0, Wifi = 1, Bluetooth = 2, Ethernet = 3, Vpn = 4 }

    public sealed partial class Network : Java.Lang.Object { }

    public sealed partial class NetworkCapabilities : Java.Lang.Object
    {
        public bool HasTransport(TransportType transportType) => transportType == TransportType.Wifi;
    }

    public partial class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => ConnectivityManager.Connected;
    }

    public partial class ConnectivityManager : Java.Lang.Object
    {
        readonly Network wifi = new Network();
        /// <summary>The device's network switch (airplane mode when false).</summary>
        public static bool Connected = true;
        public Network ActiveNetwork => Connected ? wifi : null;
        public NetworkCapabilities GetNetworkCapabilities(Network network) => network == null ? null : new NetworkCapabilities();
        /// <summary>
        /// Android returns null here when no default network is active, but this stub always
        /// returns an object, and that object's IsConnected follows the static Connected switch.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();
    }
}

namespace Android.Net.Http
{
    public partial class SslError : Java.Lang.Object { }
}

namespace Android.Net.Wifi
{
    public partial class WifiManager : Java.Lang.Object { }
}
