using System.ServiceModel;
using System.Threading.Tasks;

/// <summary>
/// Contract of the remote monitor service that EvrariaMonitorServiceClient calls: loading an operation,
/// setting its parameters, starting and stopping the operation sequence and reporting readiness.
/// The service itself runs on another machine.
/// </summary>
[ServiceContract]
public interface IEvrariaMonitorService
{
    [OperationContract]
    string LoadOperation(string operationId);

    [OperationContract]
    Task<string> LoadOperationAsync(string operationId);

    [OperationContract]
    bool SetOperationParameter(int sequenceNumber, string key, string value);

    [OperationContract]
    Task<bool> SetOperationParameterAsync(int sequenceNumber, string key, string value);

    [OperationContract]
    bool StartOperationSequence();

    [OperationContract]
    Task<bool> StartOperationSequenceAsync();

    [OperationContract]
    bool StopOperationSequence();

    [OperationContract]
    Task<bool> StopOperationSequenceAsync();

    [OperationContract]
    bool ClearOperationParameters();

    [OperationContract]
    Task<bool> ClearOperationParametersAsync();

    [OperationContract]
    bool DeviceId(string deviceId);

    [OperationContract]
    Task<bool> DeviceIdAsync(string deviceId);

    [OperationContract]
    bool IsReadyToAcquireData();

    [OperationContract]
    Task<bool> IsReadyToAcquireDataAsync();
}
