using MessageBus;

namespace DeviceCommunication.Messages.Tests;

// The caller's own channel: keeps every message sent on it.
internal sealed class RecordingChannel<TMessage> : IMessageChannel<TMessage> where TMessage : Message
{
    /// <summary>
    /// Keeps messages in send order, so tests can index them by position.
    /// </summary>
    public List<TMessage> Sent { get; } = new();

    public Task Send(TMessage message)
    {
        Sent.Add(message);
        return Task.CompletedTask;
    }
}
