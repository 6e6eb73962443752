/*
 * Reports the outcome of opening a device communication session. Success carries a session id and
 * a connection point, and failure may carry ErrorData. Handle calls at most one callback.
 */
using MessageBus;

namespace DeviceCommunication.Messages.CommandResults;

public sealed class OpenDeviceCommunicationSessionResult : Message
{
    private readonly bool _isFailure;
    private readonly ErrorData _errorData;
    private readonly int _sessionId;
    private readonly string _connectionPoint;
    
    private OpenDeviceCommunicationSessionResult(bool isFailure = false, int sessionId = 0, string connectionPoint = null, ErrorData errorData = null)
    {
        // Success needs a non-blank connection point and failure must have none. AsFailure always
        // passes null, but AsSuccessfully(5, " ") throws ArgumentException.
        if (isFailure && !string.IsNullOrWhiteSpace(connectionPoint) ||
            !isFailure && string.IsNullOrWhiteSpace(connectionPoint))
            throw new ArgumentException(null, nameof(connectionPoint));

        _isFailure = isFailure;
        _sessionId = sessionId;
        _connectionPoint = connectionPoint ?? string.Empty;
        _errorData = errorData;
    }

    public static OpenDeviceCommunicationSessionResult AsSuccessfully(int sessionId, string connectionPoint)
        => new(false, sessionId, connectionPoint);

    public static OpenDeviceCommunicationSessionResult AsFailure(ErrorData errorData = null)
        => new(true, errorData: errorData);

    public Task Handle(Func<int, string, Task> ok, Func<ErrorData, Task> failure)
    {
        if (!_isFailure)
            return ok(_sessionId, _connectionPoint);

        // A failure created without ErrorData completes without calling either callback.
        if (_errorData is null)
            return Task.CompletedTask;

        return failure(_errorData);
    }
}
