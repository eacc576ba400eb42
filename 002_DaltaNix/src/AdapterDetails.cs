using System.Net;

namespace DaltaNix
{
    /// <summary>A network adapter's IPv4 address and subnet mask, as Conflicts compares them by network.</summary>
    public class AdapterDetails
    {
        public IPAddress address;
        public IPAddress mask;
    }
}
