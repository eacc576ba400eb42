/*
 * Builds a list of adapters in which Add admits at most one per subnet, a subnet being the mask
 * paired with the address ANDed by that mask.
 */
using System.Collections.Generic;

#pragma warning disable 0169
#pragma warning disable 0414

namespace DaltaNix
{
    public class Conflicts
    {
        public List<AdapterDetails> list;

        public Conflicts()
        {
            list = new List<AdapterDetails>();

        }

        public void Add(AdapterDetails new_conflicted_adapter)
        {

            long new_network_mask = new_conflicted_adapter.mask.Address;
            long new_network_address = new_conflicted_adapter.address.Address & new_network_mask;
            foreach (AdapterDetails current in list)
            {
                long current_network_mask = current.mask.Address;
                long currnet_network_address = current.address.Address & current_network_mask;
                if (new_network_mask == current_network_mask)
                    if (new_network_address == currnet_network_address)
                        return;
            }//end the for loop

            list.Add(new_conflicted_adapter);
            return;
        }
    }
}
