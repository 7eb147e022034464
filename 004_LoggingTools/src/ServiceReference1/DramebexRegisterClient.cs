using System.ServiceModel;

namespace LoggingTools.ServiceReference1
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DramebexRegisterClient :ClientBase<IDramebexRegister>,IDramebexRegister
    {
        
        public DramebexRegisterClient()
        {
        }
        
        public DramebexRegisterClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public DramebexRegisterClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DramebexRegisterClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DramebexRegisterClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public string GetData(int value)
        {
            return base.Channel.GetData(value);
        }
        
        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            return base.Channel.GetDataUsingDataContract(composite);
        }

        public bool Verify(string serialNumber)
        {
            return base.Channel.Verify(serialNumber);
        }
        
        public string Generate(out string result, string macAdress, string certX509)
        {
            return base.Channel.Generate(out result, macAdress, certX509);
        }
    }
}
