/*
 * Finds network services over Zeroconf and passes the resolved hosts to a caller's callback.
 */
using System.Collections.Generic;
using System.Linq;
using Zeroconf;

namespace DaltaNix.NetworkManagementInterface
{
    class BonjourBrowser
    {
        public delegate void UpdateServiceListCallback(IReadOnlyList<Zeroconf.IZeroconfHost> results);

        public async System.Threading.Tasks.Task ListAll(BonjourBrowser.UpdateServiceListCallback callback)
        {
            // Empty default so a failed lookup reports an empty list, not null.
            IReadOnlyList<IZeroconfHost> responses = new List<IZeroconfHost>();
            try
            {
                // Browsed service types (the group keys) feed the resolve step; both steps use two
                // retries, 2000 ms apart.
                responses = await Zeroconf.ZeroconfResolver.ResolveAsync(
                    (await Zeroconf.ZeroconfResolver.BrowseDomainsAsync(
                        retries: 2,
                        retryDelayMilliseconds: 2000)).Select(g => g.Key),
                    retries: 2,
                    retryDelayMilliseconds: 2000
                    );

            }
            catch
            {

            }
            finally
            {
                // Runs after success or a swallowed exception alike.
                callback(responses);
            }
        }
    }
}
