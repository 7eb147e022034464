using System.ServiceModel;

namespace LoggingTools.ServiceReference1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ServiceReference1.IDramebexRegister")]
    public interface IDramebexRegister
    {
        [OperationContractAttribute(Action="http://tempuri.org/IDramebexRegister/GetData", ReplyAction="http://tempuri.org/IDramebexRegister/GetDataResponse")]
        string GetData(int value);

        [OperationContractAttribute(Action="http://tempuri.org/IDramebexRegister/GetDataUsingDataContract", ReplyAction="http://tempuri.org/IDramebexRegister/GetDataUsingDataContractResponse")]
        CompositeType GetDataUsingDataContract(CompositeType composite);

        [OperationContractAttribute(Action="http://tempuri.org/IDramebexRegister/Verify", ReplyAction="http://tempuri.org/IDramebexRegister/VerifyResponse")]
        bool Verify(string serialNumber);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDramebexRegister/Generate", ReplyAction="http://tempuri.org/IDramebexRegister/GenerateResponse")]
        string Generate(out string result, string macAdress, string certX509);
    }
}
