/*
 * Event reporting a device disconnection. It identifies the connection by its IP address, port,
 * login and password.
 */
using MessageBus;

namespace DeviceCommunication.Messages.Events;

public sealed class DeviceDisconnectedEvent : Event
{
    public DeviceDisconnectedEvent(string ipAddress, string port, string login, string password)
    {
        IpAddress = ipAddress;
        Port = port;
        Login = login;
        Password = password;
    }

    public string IpAddress { get; }

    public string Port { get; }

    public string Login { get; }

    public string Password { get; }
}
