/*
 * Empty abstract root shared by commands and events.
 */
namespace MessageBus;

public abstract class Message
{
}
