/*
 * Carries the outcome of closing a device communication session: success holds no exception,
 * failure holds one. Handle calls the matching callback.
 */
using MessageBus;

namespace DeviceCommunication.Messages.CommandResults;

public sealed class CloseDeviceCommunicationSessionResult : Message
{
    private readonly Exception _exception;

    private CloseDeviceCommunicationSessionResult(Exception exception = null)
    {
        _exception = exception;
    }

    public static CloseDeviceCommunicationSessionResult AsSuccessfully() => new(null);

    public static CloseDeviceCommunicationSessionResult AsFailure(Exception exception)
        => new(exception);

    public Task Handle(Func<Task> ok, Func<Exception, Task> failure)
    {
        // Only a non-null exception means failure, so AsFailure(null) is handled as success.
        if (_exception is not null)
            return failure(_exception);

        return ok();
    }
}
