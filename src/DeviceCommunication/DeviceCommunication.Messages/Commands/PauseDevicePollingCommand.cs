/*
 * Command to pause device polling; it carries no data and no header.
 */
using MessageBus;

namespace DeviceCommunication.Messages.Commands;

public sealed class PauseDevicePollingCommand : Command
{
    
}
