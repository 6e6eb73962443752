/*
 * Result for stopping device polling; it declares no members of its own.
 */
using MessageBus;

namespace DeviceCommunication.Messages.CommandResults;

public class StopDevicePollingResult : Message
{
    
}
