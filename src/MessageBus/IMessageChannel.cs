/*
 * Contract for sending messages of one type; Send returns an awaitable task.
 */
namespace MessageBus;

public interface IMessageChannel<TMessage> where TMessage : Message
{
    Task Send(TMessage message);
}
