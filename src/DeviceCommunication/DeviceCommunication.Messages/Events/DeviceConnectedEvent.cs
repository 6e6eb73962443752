/*
 * Event with the details of a connected device: name, version, model and modification, and whether
 * autorun mode is on and an application is running. It also carries the address, port, login and
 * password.
 */
using MessageBus;

namespace DeviceCommunication.Messages.Events;

public sealed class DeviceConnectedEvent : Event
{
    /// <summary>
    /// Several adjacent parameters are strings, so swapping deviceModel and deviceModification, or
    /// login and password, still compiles.
    /// </summary>
    public DeviceConnectedEvent(string deviceName, string deviceVersion, string deviceModel, string deviceModification,
        bool isAutorunMode, string ipAddress, string port, string login, string password, bool isApplicationRunning)
    {
        DeviceName = deviceName;
        DeviceVersion = deviceVersion;
        IsAutorunMode = isAutorunMode;
        IpAddress = ipAddress;
        Port = port;
        Login = login;
        Password = password;
        IsApplicationRunning = isApplicationRunning;
        DeviceModel = deviceModel;
        DeviceModification = deviceModification;
    }

    public string IpAddress { get; }

    public string Port { get; }

    public string Login { get; }

    public string Password { get; }

    public string DeviceName { get; }

    public string DeviceVersion { get; }

    public string DeviceModel { get; }

    public string DeviceModification { get; }

    public bool IsAutorunMode { get; }

    public bool IsApplicationRunning { get; }
}
