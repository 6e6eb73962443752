/*
 * Immutable description of a problem: a header and a message, plus a flag that marks it as a
 * warning.
 */
namespace DeviceCommunication.Messages;

public sealed class ErrorData
{
    public ErrorData(bool isWarning, string header, string message)
    {
        IsWarning = isWarning;
        Header = header;
        Message = message;
    }

    public bool IsWarning { get; }

    public string Header { get; }

    public string Message { get; }
}
