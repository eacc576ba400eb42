[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class EvrariaMonitorServiceClient : System.ServiceModel.ClientBase<IEvrariaMonitorService>, IEvrariaMonitorService {
    
    public EvrariaMonitorServiceClient() {
    }
    
    public EvrariaMonitorServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public EvrariaMonitorServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public EvrariaMonitorServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public EvrariaMonitorServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public string LoadOperation(string operationId)
    {
      return base.Channel.LoadOperation(operationId);
    }

    public System.Threading.Tasks.Task<string> LoadOperationAsync(string operationId)
    {
      return base.Channel.LoadOperationAsync(operationId);
    }

    public bool SetOperationParameter(int sequenceNumber, string key, string value)
    {
      return base.Channel.SetOperationParameter(sequenceNumber, key, value);
    }

    public System.Threading.Tasks.Task<bool> SetOperationParameterAsync(int sequenceNumber, string key, string value)
    {
      return base.Channel.SetOperationParameterAsync(sequenceNumber, key, value);
    }

    public bool StartOperationSequence()
    {
      return base.Channel.StartOperationSequence();
    }

    public System.Threading.Tasks.Task<bool> StartOperationSequenceAsync()
    {
      return base.Channel.StartOperationSequenceAsync();
    }

    public bool StopOperationSequence()
    {
      return base.Channel.StopOperationSequence();
    }

    public System.Threading.Tasks.Task<bool> StopOperationSequenceAsync()
    {
      return base.Channel.StopOperationSequenceAsync();
    }

    public bool ClearOperationParameters()
    {
      return base.Channel.ClearOperationParameters();
    }

    public System.Threading.Tasks.Task<bool> ClearOperationParametersAsync()
    {
      return base.Channel.ClearOperationParametersAsync();
    }

    public bool DeviceId(string deviceId1)
    {
      return base.Channel.DeviceId(deviceId1);
    }

    public System.Threading.Tasks.Task<bool> DeviceIdAsync(string deviceId)
    {
      return base.Channel.DeviceIdAsync(deviceId);
    }

    public bool IsReadyToAcquireData()
    {
      return base.Channel.IsReadyToAcquireData();
    }

    public System.Threading.Tasks.Task<bool> IsReadyToAcquireDataAsync()
    {
      return base.Channel.IsReadyToAcquireDataAsync();
    }
}
