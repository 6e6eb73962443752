/*
 * Holds the channel a command's answer is sent on, set once at construction.
 */
namespace MessageBus.MessageHeaders;

public sealed class ReturnAddressHeader<TMessage> where TMessage : Message
{
    public ReturnAddressHeader(IMessageChannel<TMessage> channel)
    {
        Channel = channel;
    }

    public IMessageChannel<TMessage> Channel { get; }
}
