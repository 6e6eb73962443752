/*
 * Carries the outcome of disconnecting a device: success holds no exception, failure holds one.
 * Handle calls the matching callback.
 */
using MessageBus;

namespace DeviceCommunication.Messages.CommandResults;

public sealed class DisconnectDeviceResult : Message
{
    private readonly Exception _exception;

    private DisconnectDeviceResult(Exception exception = null)
    {
        _exception = exception;
    }

    public static DisconnectDeviceResult AsSuccessfully() => new(null);

    public static DisconnectDeviceResult AsFailure(Exception exception)
        => new(exception);

    public Task Handle(Func<Task> ok, Func<Exception, Task> failure)
    {
        // Only a non-null exception means failure, so AsFailure(null) is handled as success.
        if (_exception is not null)
            return failure(_exception);

        return ok();
    }
}
