// Stand-in for CryptoX509Library's ComputerSystem (see X509Ecryption.cs): it reads this
// machine's network interfaces.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace CryptoX509Library
{
    public class ComputerSystem
    {
        /// <summary>
        /// Fills computerName with the name of this machine.
        /// </summary>
        public ComputerSystem(ref string computerName)
        {
            computerName = Environment.MachineName;
        }

        /// <summary>
        /// The physical addresses of this machine's network interfaces, loopback left out.
        /// </summary>
        public static List<PhysicalAddress> StoreNetworkInterfaceAddresses()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress())
                .ToList();
        }
    }
}
