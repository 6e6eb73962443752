/*
 * Command to close a device communication session. Its only content is a return-address header
 * built from the channel given for the result.
 */
using DeviceCommunication.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;

namespace DeviceCommunication.Messages.Commands;

public sealed class CloseDeviceCommunicationSessionCommand : Command<ReturnAddressHeader<CloseDeviceCommunicationSessionResult>>
{
    public CloseDeviceCommunicationSessionCommand(IMessageChannel<CloseDeviceCommunicationSessionResult> channel)
        : base(new ReturnAddressHeader<CloseDeviceCommunicationSessionResult>(channel))
    { }
}
