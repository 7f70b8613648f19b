namespace MeltaRex.Desktop.Ui.Service_References.LicenseUpdateService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicenseUpdateService.ILicenseUpdateService")]
    public interface ILicenseUpdateService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdateService/GetData", ReplyAction="http://tempuri.org/ILicenseUpdateService/GetDataResponse")]
        string GetData(int value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdateService/GetDataUsingDataContract", ReplyAction="http://tempuri.org/ILicenseUpdateService/GetDataUsingDataContractResponse")]
        MeltaRex.Desktop.Ui.Service_References.LicenseUpdateService.CompositeType GetDataUsingDataContract(MeltaRex.Desktop.Ui.Service_References.LicenseUpdateService.CompositeType composite);
        
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdateService/TryGetNewICareLicenseKey", ReplyAction="http://tempuri.org/ILicenseUpdateService/TryGetNewICareLicenseKeyResponse")]
        string TryGetNewICareLicenseKey(string originalLicenseKey);
    }
}
