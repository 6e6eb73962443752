/*
 * Event reporting that starting device polling failed. It holds an error title and message plus
 * the address, port, login and password used.
 */
using MessageBus;

namespace DeviceCommunication.Messages.Events;

public class StartPollingFailedEvent : Event
{
    public string IpAddress { get; }
    
    public string Port { get; }
    
    public string Login { get; }
    
    public string Password { get; }

    public string ErrorTitle { get; }
    
    public string ErrorMessage { get; }

    /// <summary>
    /// As in DeviceConnectionLostEvent, errorMessage comes before errorTitle.
    /// </summary>
    public StartPollingFailedEvent(string errorMessage, string errorTitle, string ipAddress, string port, string login, string password)
    {
        ErrorMessage = errorMessage;
        IpAddress = ipAddress;
        Port = port;
        Login = login;
        Password = password;
        ErrorTitle = errorTitle;
    }
}
