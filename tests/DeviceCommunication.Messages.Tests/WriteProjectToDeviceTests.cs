/*
 * Checks write-project results and the command's check that file names and contents match in
 * count. NewCommand always supplies two names and turns each byte array into one content entry, so
 * the number of arrays passed decides whether the counts agree.
 */
using System.Collections.Immutable;
using DeviceCommunication.Messages.CommandResults;
using DeviceCommunication.Messages.Commands;
using MessageBus.MessageHeaders;

namespace DeviceCommunication.Messages.Tests;

public class WriteProjectToDeviceTests
{
    private readonly RecordingChannel<WriteProjectToDeviceResult> _channel = new();

    private WriteProjectToDeviceCommand NewCommand(params byte[][] files) => new(
        new ReturnAddressHeader<WriteProjectToDeviceResult>(_channel),
        ImmutableArray.Create("main.st", "config.xml"),
        files.Select(file => new ReadOnlyMemory<byte>(file)).ToImmutableArray());

    [Fact]
    public async Task Result_TellsSuccessAndKeepsException()
    {
        var command = NewCommand(new byte[] { 1 }, new byte[] { 2 });
        var exception = new IOException("device refused");
        await command.Header.Channel.Send(WriteProjectToDeviceResult.AsSuccessfully());
        await command.Header.Channel.Send(WriteProjectToDeviceResult.AsFailure(exception));

        // A success carries no exception, while a failure keeps the very exception it was given.
        Assert.True(_channel.Sent[0].IsSuccessful());
        Assert.Null(_channel.Sent[0].Exception);
        Assert.False(_channel.Sent[1].IsSuccessful());
        Assert.Same(exception, _channel.Sent[1].Exception);
    }

    [Fact]
    public void NamesAndContentsOfDifferentCounts_AreRefused()
    {
        // One content against two names is expected to throw at construction.
        Assert.Throws<InvalidOperationException>(() => NewCommand(new byte[] { 1 }));
    }
}
