/*
 * Command to write a project to a device as parallel arrays, where FileNames[i] names the bytes in
 * Files[i]. It also carries a return-address header for the WriteProjectToDeviceResult.
 */
using System.Collections.Immutable;
using DeviceCommunication.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;

namespace DeviceCommunication.Messages.Commands;

public class WriteProjectToDeviceCommand : Command<ReturnAddressHeader<WriteProjectToDeviceResult>>
{
    public WriteProjectToDeviceCommand(ReturnAddressHeader<WriteProjectToDeviceResult> header,
        ImmutableArray<string> fileNames, ImmutableArray<ReadOnlyMemory<byte>> files) 
        : base(header)
    {
        // The two arrays must have matching counts; for example, 3 names with 2 files throws
        // InvalidOperationException.
        if (fileNames.Length != files.Length)
            throw new InvalidOperationException();
        
        FileNames = fileNames;
        Files = files;
    }
    
    public ImmutableArray<string> FileNames { get; }

    public ImmutableArray<ReadOnlyMemory<byte>> Files { get;}
}
