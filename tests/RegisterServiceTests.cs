/*
 * Hosts the register service on a free loopback port. A client with the same binding and address
 * must get back its number as text, the composite unchanged, and a refused serial.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using LoggingTools.ServiceReference1;
using Xunit;

namespace Dramebex.Tests
{
    public class RegisterServiceTests
    {
        [Fact]
        public void RegisterClientReachesTheServiceItIsPointedAt()
        {
            // Port 0 lets the system pick a free port; stopping the listener releases it for the
            // host.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Uri address = new Uri("http://127.0.0.1:" + port + "/DramebexRegister");
            ServiceHost host = DramebexRegisterService.DramebexRegisterService.Host(address);
            try
            {
                DramebexRegisterClient client = new DramebexRegisterClient(new BasicHttpBinding(), new EndpointAddress(address));

                Assert.Equal("42", client.GetData(42));
                CompositeType composite = client.GetDataUsingDataContract(new CompositeType { BoolValue = true, StringValue = "key" });
                Assert.True(composite.BoolValue);
                Assert.Equal("key", composite.StringValue);
                Assert.False(client.Verify("ABCD-EFGH-IJKL"));
                client.Close();
            }
            finally
            {
                // Runs even when an assertion fails, so the host and its port are released.
                host.Close();
            }
        }
    }
}
