// Stand-in for the registration web service that LoggingTools.ServiceReference1.DramebexRegisterClient
// calls, which can't be had here. As a licence server's stand-in, Verify refuses every serial
// number and Generate issues no key; GetData and GetDataUsingDataContract answer from what they
// are sent. Host opens it with BasicHttpBinding on the loopback address its caller gives.
using System;
using System.ServiceModel;
using LoggingTools.ServiceReference1;

namespace DramebexRegisterService
{
    public class DramebexRegisterService : IDramebexRegister
    {
        public string GetData(int value)
        {
            return value.ToString();
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            return composite;
        }

        public bool Verify(string serialNumber)
        {
            return false;
        }

        public string Generate(out string result, string macAdress, string certX509)
        {
            result = string.Empty;
            return string.Empty;
        }

        /// <summary>
        /// Hosts the service at address, a loopback address of this machine
        /// </summary>
        public static ServiceHost Host(Uri address)
        {
            ServiceHost host = new ServiceHost(typeof(DramebexRegisterService));
            host.AddServiceEndpoint(typeof(IDramebexRegister), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }
    }
}
