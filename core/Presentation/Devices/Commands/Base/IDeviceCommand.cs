/*
 * Defines the contract for a device command: it joins the common command, executor and event
 * interfaces and adds a command type and a setter for run-time device data. A separate internal
 * interface holds a maximum step count and the expected counts of Id, Dev and Conf data packages.
 */
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;

namespace Taldetec.Presentation.Devices.Commands.Base
{
    public interface IDeviceCommand : ICommonCommand, ICommand, ICommandExecutor, ICommandEvents
    {
        ECommandType CommandType { get; }

        void SetRuntimeData(DeviceDataItemsSet dataSet_);
    }

    interface IDeviceCommandProperties
    {
        int MaximumSteps { get; set; }
        int ExpectedNumOfIdDataPackages { get; set; }
        int ExpectedNumOfDevDataPackages { get; set; }
        int ExpectedNumOfConfDataPackages { get; set; }
    }
}
