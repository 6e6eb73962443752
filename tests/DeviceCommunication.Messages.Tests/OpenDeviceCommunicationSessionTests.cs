/*
 * Checks how an open-session result, sent through the command's return address, is dispatched by
 * Handle. Each test sends one result on the command header's channel, which is the recording
 * channel, then handles the single recorded message with callbacks that throw if the wrong branch
 * runs.
 */
using DeviceCommunication.Messages.CommandResults;
using DeviceCommunication.Messages.Commands;
using MessageBus.MessageHeaders;

namespace DeviceCommunication.Messages.Tests;

public class OpenDeviceCommunicationSessionTests
{
    /// <summary>
    /// Serves both as the command's return address and as the place to read back what was sent.
    /// </summary>
    private readonly RecordingChannel<OpenDeviceCommunicationSessionResult> _channel = new();
    private readonly OpenDeviceCommunicationSessionCommand _command;

    public OpenDeviceCommunicationSessionTests()
    {
        _command = new OpenDeviceCommunicationSessionCommand(
            new ReturnAddressHeader<OpenDeviceCommunicationSessionResult>(_channel), Guid.NewGuid(), "r1");
    }

    [Fact]
    public async Task Success_GivesSessionIdAndConnectionPointToOk()
    {
        await _command.Header.Channel.Send(OpenDeviceCommunicationSessionResult.AsSuccessfully(7, "127.0.0.1:502"));

        var answer = "";
        // Single also checks that exactly one result was recorded.
        await _channel.Sent.Single().Handle(
            (sessionId, connectionPoint) => { answer = $"{sessionId} {connectionPoint}"; return Task.CompletedTask; },
            _ => throw new Xunit.Sdk.XunitException("failure called"));

        Assert.Equal("7 127.0.0.1:502", answer);
    }

    [Fact]
    public async Task Failure_WithErrorData_GivesItToFailure()
    {
        var errorData = new ErrorData(false, "Open", "No device");
        await _command.Header.Channel.Send(OpenDeviceCommunicationSessionResult.AsFailure(errorData));

        ErrorData received = null;
        await _channel.Sent.Single().Handle(
            (_, _) => throw new Xunit.Sdk.XunitException("ok called"),
            error => { received = error; return Task.CompletedTask; });

        Assert.Same(errorData, received);
    }

    [Fact]
    public async Task Failure_WithoutErrorData_CallsNeither()
    {
        // With no error data the test passes only if Handle calls neither callback, since both
        // throw.
        await _command.Header.Channel.Send(OpenDeviceCommunicationSessionResult.AsFailure());

        await _channel.Sent.Single().Handle(
            (_, _) => throw new Xunit.Sdk.XunitException("ok called"),
            _ => throw new Xunit.Sdk.XunitException("failure called"));
    }

    [Fact]
    public void Success_WithBlankConnectionPoint_IsRefused()
    {
        // A connection point made only of whitespace is expected to throw at creation.
        Assert.Throws<ArgumentException>(() => OpenDeviceCommunicationSessionResult.AsSuccessfully(7, " "));
    }
}
