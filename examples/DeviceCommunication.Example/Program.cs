using System.Collections.Immutable;
using DeviceCommunication.Messages;
using DeviceCommunication.Messages.CommandResults;
using DeviceCommunication.Messages.Commands;
using DeviceCommunication.Messages.Events;
using MessageBus;
using MessageBus.MessageHeaders;

// Event types not matched here print only their type name.
var events = new Channel<Event>(message => Print(message switch
{
    DevicePollingStartedEvent started => $"polling started: {started.IpAddress}",
    DeviceConnectedEvent connected => $"device connected: {connected.DeviceName} {connected.DeviceVersion} at {connected.IpAddress}:{connected.Port}",
    DevicePollingPausedEvent paused => $"polling paused: {paused.IpAddress}:{paused.Port}",
    DeviceDisconnectedEvent disconnected => $"device disconnected: {disconnected.IpAddress}:{disconnected.Port}",
    _ => message.GetType().Name
}));
var sessions = new Channel<OpenDeviceCommunicationSessionResult>(result => result.Handle(
    (sessionId, connectionPoint) => Print($"session {sessionId} opened at {connectionPoint}"),
    error => Print($"session not opened: {error.Header}: {error.Message}")));
var writes = new Channel<WriteProjectToDeviceResult>(result => Print($"project written: {result.IsSuccessful()}"));
var closes = new Channel<CloseDeviceCommunicationSessionResult>(result => result.Handle(
    () => Print("session closed"), exception => Print($"session not closed: {exception.Message}")));
var stops = new Channel<StopDevicePollingResult>(_ => Print("polling stopped"));
var disconnects = new Channel<DisconnectDeviceResult>(result => result.Handle(
    () => Print("disconnect done"), exception => Print($"disconnect failed: {exception.Message}")));

// Holds the start command of the polled device; null means no device is polled, and an open
// session then fails.
StartDevicePollingCommand device = null;
// Incremented before use, so the first opened session gets id 1.
var sessionCount = 0;
var projectUId = Guid.NewGuid();
// Must come first: it sets device, and the later pause, resume and disconnect read its fields
// without a null check.
await Service(new StartDevicePollingCommand("admin", "admin", "127.0.0.1", "502", "PLC-1", "2.4", "base"));
await Service(new OpenDeviceCommunicationSessionCommand(new ReturnAddressHeader<OpenDeviceCommunicationSessionResult>(sessions), projectUId, "r1"));
// Names and contents pair by position, so both arrays hold two items.
await Service(new WriteProjectToDeviceCommand(new ReturnAddressHeader<WriteProjectToDeviceResult>(writes),
    ImmutableArray.Create("main.st", "config.xml"),
    ImmutableArray.Create<ReadOnlyMemory<byte>>("PROGRAM main END_PROGRAM"u8.ToArray(), "<config/>"u8.ToArray())));
await Service(new CloseDeviceCommunicationSessionCommand(closes));
await Service(new PauseDevicePollingCommand());
await Service(new ResumeDevicePollingCommand());
await Service(new StopDevicePollingCommand(new ReturnAddressHeader<StopDevicePollingResult>(stops)));
await Service(new DisconnectDeviceCommand(disconnects));
// Runs after disconnect set device to null, so it prints a failure with the header No device.
await Service(new OpenDeviceCommunicationSessionCommand(new ReturnAddressHeader<OpenDeviceCommunicationSessionResult>(sessions), projectUId, "r2"));

// Returns a completed task so it fits the Func<TMessage, Task> callback a Channel takes.
static Task Print(string line) { Console.WriteLine(line); return Task.CompletedTask; }

// Stands in for the device-communication service, which is not part of the library: it answers each command
// on the command's return address, computed from the command; it contacts no device and no network.
async Task Service(Command command)
{
    // A command with no matching case falls through and gets no answer.
    switch (command)
    {
        case StartDevicePollingCommand start:
            device = start;
            await events.Send(new DevicePollingStartedEvent(start.IpAddress));
            await events.Send(new DeviceConnectedEvent(start.TargetId, start.TargetVersion, start.TargetId, start.Modification,
                false, start.IpAddress, start.Port, start.Login, start.Password, false));
            break;
        case OpenDeviceCommunicationSessionCommand open:
            await open.Header.Channel.Send(device is null
                ? OpenDeviceCommunicationSessionResult.AsFailure(new ErrorData(false, "No device", $"project {open.ProjectUId} {open.ProjectRevision}: no device is polled"))
                : OpenDeviceCommunicationSessionResult.AsSuccessfully(++sessionCount, $"{device.IpAddress}:{device.Port}"));
            break;
        case WriteProjectToDeviceCommand write:
            await write.Header.Channel.Send(WriteProjectToDeviceResult.AsSuccessfully());
            break;
        case CloseDeviceCommunicationSessionCommand close:
            await close.Header.Channel.Send(CloseDeviceCommunicationSessionResult.AsSuccessfully());
            break;
        case PauseDevicePollingCommand:
            await events.Send(new DevicePollingPausedEvent(device.IpAddress, device.Port, device.Login, device.Password));
            break;
        case ResumeDevicePollingCommand:
            await events.Send(new DevicePollingStartedEvent(device.IpAddress));
            break;
        case StopDevicePollingCommand stop:
            await stop.Header.Channel.Send(new StopDevicePollingResult());
            break;
        case DisconnectDeviceCommand disconnect:
            await disconnect.Header.Channel.Send(DisconnectDeviceResult.AsSuccessfully());
            // The result goes out before the event, and device is cleared only after the event has
            // read its address, port, login and password.
            await events.Send(new DeviceDisconnectedEvent(device.IpAddress, device.Port, device.Login, device.Password));
            device = null;
            break;
    }
}

// The caller's own channel: hands each message sent on it to a callback.
sealed class Channel<TMessage>(Func<TMessage, Task> onSend) : IMessageChannel<TMessage> where TMessage : Message
{
    /// <summary>
    /// Returns the callback's task, so awaiting Send waits for the callback to finish.
    /// </summary>
    public Task Send(TMessage message) => onSend(message);
}
