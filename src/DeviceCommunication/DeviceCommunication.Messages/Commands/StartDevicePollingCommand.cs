/*
 * Command to start polling a device. It carries the login, password, IP address, port and target
 * identification as strings, exactly as given; nothing is checked or parsed here. Unlike the stop
 * command, it declares no return-address header.
 */
using MessageBus;

namespace DeviceCommunication.Messages.Commands;

public sealed class StartDevicePollingCommand : Command
{
    public StartDevicePollingCommand(string login, string password, string ipAddress, string port, string targetId, string targetVersion, string modification)
    {
        Login = login;
        Password = password;
        IpAddress = ipAddress;
        Port = port;
        TargetId = targetId;
        TargetVersion = targetVersion;
        Modification = modification;
    }

    public string Login { get; }

    public string Password { get; }

    public string IpAddress { get; }

    public string Port { get; }
    
    public string TargetId { get; }
    
    public string TargetVersion { get; }
    
    public string Modification { get; }
}
