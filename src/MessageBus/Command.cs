/*
 * Base command types; the generic one keeps the header given at construction.
 */
namespace MessageBus;

public abstract class Command : Message
{
}

public abstract class Command<THeader> : Command
{
    protected Command(THeader header)
    {
        Header = header;
    }

    public THeader Header { get; }
}
