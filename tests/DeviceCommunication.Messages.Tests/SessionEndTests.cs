/*
 * Checks the three session-ending results against the recording channel. The close and disconnect
 * tests send a success, then a failure, and collect what Handle passes on, so the order of the
 * recorded list, ok first and then the exception, is part of the assertion; the stop test checks
 * that the very same result instance arrives.
 */
using DeviceCommunication.Messages.CommandResults;
using DeviceCommunication.Messages.Commands;
using MessageBus.MessageHeaders;

namespace DeviceCommunication.Messages.Tests;

// Close session, disconnect and stop polling: the answer reaches the command's return address.
public class SessionEndTests
{
    [Fact]
    public async Task CloseSession_HandlesOkAndFailure()
    {
        var channel = new RecordingChannel<CloseDeviceCommunicationSessionResult>();
        // This command takes the channel directly rather than a ReturnAddressHeader, yet still
        // exposes it through Header.Channel.
        var command = new CloseDeviceCommunicationSessionCommand(channel);
        var exception = new TimeoutException();
        await command.Header.Channel.Send(CloseDeviceCommunicationSessionResult.AsSuccessfully());
        await command.Header.Channel.Send(CloseDeviceCommunicationSessionResult.AsFailure(exception));

        var handled = new List<object>();
        foreach (var result in channel.Sent)
            await result.Handle(
                () => { handled.Add("ok"); return Task.CompletedTask; },
                error => { handled.Add(error); return Task.CompletedTask; });

        // Assert.Equal compares element by element in order, so "ok" must come first, followed by
        // the same exception instance.
        Assert.Equal(new object[] { "ok", exception }, handled);
    }

    [Fact]
    public async Task Disconnect_HandlesOkAndFailure()
    {
        var channel = new RecordingChannel<DisconnectDeviceResult>();
        var command = new DisconnectDeviceCommand(channel);
        var exception = new TimeoutException();
        await command.Header.Channel.Send(DisconnectDeviceResult.AsSuccessfully());
        await command.Header.Channel.Send(DisconnectDeviceResult.AsFailure(exception));

        var handled = new List<object>();
        foreach (var result in channel.Sent)
            await result.Handle(
                () => { handled.Add("ok"); return Task.CompletedTask; },
                error => { handled.Add(error); return Task.CompletedTask; });

        Assert.Equal(new object[] { "ok", exception }, handled);
    }

    [Fact]
    public async Task StopPolling_ResultReachesReturnAddress()
    {
        var channel = new RecordingChannel<StopDevicePollingResult>();
        var command = new StopDevicePollingCommand(new ReturnAddressHeader<StopDevicePollingResult>(channel));
        var result = new StopDevicePollingResult();

        await command.Header.Channel.Send(result);

        // Assert.Single fails unless exactly one result was recorded, and Assert.Same needs it to
        // be the very instance sent.
        Assert.Same(result, Assert.Single(channel.Sent));
    }
}
