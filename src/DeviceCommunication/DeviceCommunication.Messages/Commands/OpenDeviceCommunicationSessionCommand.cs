/*
 * Command to open a device communication session for a project, identified by its UId and
 * revision. Unlike the close and disconnect commands, the caller supplies a ready-built
 * return-address header.
 */
using DeviceCommunication.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;

namespace DeviceCommunication.Messages.Commands;

public sealed class OpenDeviceCommunicationSessionCommand : Command<ReturnAddressHeader<OpenDeviceCommunicationSessionResult>>
{
    public OpenDeviceCommunicationSessionCommand(ReturnAddressHeader<OpenDeviceCommunicationSessionResult> header, Guid projectUId, string projectRevision)
        : base(header)
    {
        ProjectUId = projectUId;
        ProjectRevision = projectRevision;
    }

    public Guid ProjectUId { get; }
    
    public string ProjectRevision { get;  }
}
