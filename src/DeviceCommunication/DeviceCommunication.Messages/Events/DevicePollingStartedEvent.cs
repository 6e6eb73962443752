/*
 * Event reporting that device polling started, identified only by IP address.
 */
using MessageBus;

namespace DeviceCommunication.Messages.Events;

public class DevicePollingStartedEvent : Event
{
    public string IpAddress { get; }

    public DevicePollingStartedEvent(string ipAddress)
    {
        IpAddress = ipAddress;
    }
}
