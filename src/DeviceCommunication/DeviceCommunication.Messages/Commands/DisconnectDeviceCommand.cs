/*
 * Command to disconnect a device. It holds only a return-address header that wraps the channel
 * given for its DisconnectDeviceResult.
 */
using DeviceCommunication.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;

namespace DeviceCommunication.Messages.Commands;

public sealed class DisconnectDeviceCommand : Command<ReturnAddressHeader<DisconnectDeviceResult>>
{
    public DisconnectDeviceCommand(IMessageChannel<DisconnectDeviceResult> returnChannel)
        : base(new ReturnAddressHeader<DisconnectDeviceResult>(returnChannel))
    { }
}
