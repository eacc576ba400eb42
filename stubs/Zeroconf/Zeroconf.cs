// Stand-in for the Zeroconf (mDNS/Bonjour) library: this closed network has no other hosts to
// discover, so browsing and resolving find nothing. Only the members the program calls.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zeroconf
{
    public interface IService
    {
        string Name { get; }
        int Port { get; }
    }

    public interface IZeroconfHost
    {
        string DisplayName { get; }
        string IPAddress { get; }
        IReadOnlyDictionary<string, IService> Services { get; }
    }

    public static class ZeroconfResolver
    {
        public static Task<ILookup<string, string>> BrowseDomainsAsync(int retries = 2, int retryDelayMilliseconds = 2000)
        {
            return Task.FromResult(new string[0].ToLookup(d => d, d => d));
        }

        public static Task<IReadOnlyList<IZeroconfHost>> ResolveAsync(IEnumerable<string> protocols, int retries = 2, int retryDelayMilliseconds = 2000)
        {
            return Task.FromResult<IReadOnlyList<IZeroconfHost>>(new List<IZeroconfHost>());
        }
    }
}
