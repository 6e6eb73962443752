/*
 * Outcome of writing a project to a device. A null Exception means success; otherwise Exception
 * holds the cause.
 */
using MessageBus;

namespace DeviceCommunication.Messages.CommandResults;

public sealed class WriteProjectToDeviceResult : Message
{
    private WriteProjectToDeviceResult(Exception exception = null)
    {
        Exception = exception;
    }

    public static WriteProjectToDeviceResult AsSuccessfully() => new();

    public static WriteProjectToDeviceResult AsFailure(Exception exception) => new(exception);
    
    /// <summary>
    /// This means AsFailure(null) also reports success.
    /// </summary>
    public bool IsSuccessful() => Exception == null;
    
    public Exception Exception { get; }
}
