/*
 * Command to stop device polling. Its only content is a caller-built return-address header for a
 * StopDevicePollingResult.
 */
using DeviceCommunication.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;

namespace DeviceCommunication.Messages.Commands;

public class StopDevicePollingCommand : Command<ReturnAddressHeader<StopDevicePollingResult>>
{
    public StopDevicePollingCommand(ReturnAddressHeader<StopDevicePollingResult> header) 
        : base(header)
    { }
}
