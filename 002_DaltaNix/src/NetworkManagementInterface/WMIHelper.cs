/*
 * Reads and changes the IPv4 settings of network adapters through the WMI class
 * Win32_NetworkAdapterConfiguration. Each method enumerates all adapter configurations, skips
 * those that are not IP-enabled and matches the rest by their Description text, the same text
 * GetNICNames returns, so callers normally take a name from GetNICNames and pass it back in. SetIP
 * first calls CheckAdministrator, which stops with an operator error dialog when the platform is
 * not Windows NT or the current principal lacks the Administrators role; SetDHCP and GetIP skip
 * that check.
 */
using System;
using System.Collections;
using System.Management;
using System.Windows.Forms;
using System.Security.Permissions;

namespace DaltaNix.NetworkManagementInterface
{
    public class WMIHelper
    {
        /// <summary>
        /// Returns true only when both the platform test and the role demand pass; each failure
        /// shows an error dialog to the operator before returning false.
        /// </summary>
        public static bool CheckAdministrator()
        {
            bool bResult = false;

            // The network adapter settings are read and written through WMI, which exists only on
            // Windows.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, "------ERROR------\r\n\r\nNetwork adapter settings can only be changed through WMI, which is not available on this operating system.", null);
                return bResult;
            }

            try
            {
                // A null name with the role "Administrators" accepts any principal in that role;
                // Demand throws when the current thread principal is not in it, which lands in the
                // catch below.
                PrincipalPermission p = new PrincipalPermission(null, "Administrators");
                p.Demand();
                bResult = true;
            }
            catch (System.Exception exc)
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, "------ERROR------\r\n\r\n" + exc.Message + "\r\n\r\nRun this Program as an Administrator.", null);
            }
            return bResult;
        }


        /// <summary>
        /// Switches matching adapters to DHCP without a break, so every IP-enabled adapter with
        /// this description is changed, and the result is true if at least one matched.
        /// </summary>
        public static bool SetDHCP(string nicName)
        {
            bool result = false;

            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["IPEnabled"])
                {
                    if (objMO["Description"].Equals(nicName))
                    {
                        ManagementBaseObject newDNS = objMO.GetMethodParameters("SetDNSServerSearchOrder");
                        // A null server list clears any static DNS servers so the adapter uses the
                        // ones handed out by DHCP.
                        newDNS["DNSServerSearchOrder"] = null;

                        objMO.InvokeMethod("EnableDHCP", null, null);
                        objMO.InvokeMethod("SetDNSServerSearchOrder", newDNS, null);

                        result = true;
                    }
                }
            }
            return result;
        }

        public static bool SetIP(string nicName, string IpAddresses, string SubnetMask, string Gateway, string DnsSearchOrder)
        {
            bool result = false;

            if (!CheckAdministrator())
            {
                return result;
            }

            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["IPEnabled"])
                {
                    if (objMO["Description"].Equals(nicName))
                    {
                        ManagementBaseObject setIP = objMO.GetMethodParameters("EnableStatic");
                        ManagementBaseObject setGateway = objMO.GetMethodParameters("SetGateways");
                        ManagementBaseObject setDNS = objMO.GetMethodParameters("SetDNSServerSearchOrder");

                        setGateway["DefaultIPGateway"] = new string[] { Gateway };
                        // One metric is given to pair with the single gateway entry.
                        setGateway["GatewayCostMetric"] = new int[] { 1 };

                        setIP["IPAddress"] = IpAddresses.Split(',');
                        setIP["SubnetMask"] = new string[] { SubnetMask };

                        setDNS["DNSServerSearchOrder"] = DnsSearchOrder.Split(',');

                        objMO.InvokeMethod("EnableStatic", setIP, null);
                        objMO.InvokeMethod("SetGateways", setGateway, null);
                        objMO.InvokeMethod("SetDNSServerSearchOrder", setDNS, null);
                        result = true;
                        // Only the first matching adapter is configured.
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// All outputs are preset to null and false so a caller gets defined values when no adapter
        /// matches and the method returns false.
        /// </summary>
        public static bool GetIP(string nicName, out string[] ipAdresses, out string[] subnets, out string[] gateways, out string[] dnses,  out bool dhcpenabled)
        {
            bool result = false;

            ipAdresses = null;
            subnets = null;
            gateways = null;
            dnses = null;
            dhcpenabled= false;

            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["ipEnabled"])
                {
                    if (objMO["Description"].Equals(nicName))
                    {
                         ipAdresses  = (string[])objMO["IPAddress"];
                         subnets  = (string[])objMO["IPSubnet"];
                         gateways  = (string[])objMO["DefaultIPGateway"];
                         dnses  = (string[])objMO["DNSServerSearchOrder"];
                         dhcpenabled = (bool)objMO["DHCPEnabled"];
                         result = true
                             ;
                        break;
                    }
                }
            }
            return result;
        }

        public static ArrayList GetNICNames()
        {
            ArrayList result = new ArrayList();
            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["ipEnabled"])
                {
                    // Entries are the raw WMI property values boxed as objects, not typed strings.
                    result.Add(objMO["Description"]);
                }
            }
            return result;
        }
    }
}
