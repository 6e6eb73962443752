/*
 * Abstract base that marks a message as an event.
 */
namespace MessageBus;

public abstract class Event : Message
{
}
