/*
 * Hands out preconfigured device commands for the Read and Param operations. GetCommand looks up
 * the command type in the inherited Commands table, then fills in the progress-bar length and the
 * expected data package counts through SetDeviceCommandProperties. It returns null for a missing
 * entry, for an entry that is not a DeviceCommand, or for any type other than Read or Param.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.GuiItems;
using Taldetec.Api.Plugins;
using Taldetec.Presentation.Devices.Commands.Builder;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Model
{
    internal class CommandBuilder : DeviceCommandBuilder, ICommandBuilder
    {
        #region Constructors

        internal CommandBuilder(DeviceSession devSession_)
            : base(devSession_)
        {
        }
        #endregion

        #region ICommandBuilder Members

        DeviceCommand ICommandBuilder.GetCommand(ECommandType cmdType_)
        {
            if (Commands.ContainsKey(cmdType_))
            {
                // The properties are written onto the object taken from Commands, and this happens
                // again on every call to GetCommand.
                DeviceCommand devCmd = Commands[cmdType_] as DeviceCommand;
                if (null != devCmd)
                {
                    if (SetDeviceCommandProperties(devCmd, cmdType_))
                    {
                        return devCmd;
                    }
                }
            }
            return null;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns false for any type except Read and Param, which makes GetCommand return null.
        /// Both handled cases ask the session for the progress-bar maximum of their own image
        /// command and expect one device package and one config package. Param expects two id
        /// packages where Read expects one.
        /// </summary>
        private bool SetDeviceCommandProperties(IDeviceCommandProperties currentCommandProperties_, ECommandType cmdType_)
        {
            int maxProgressValue = 100;

            bool couldBeSet = true;

            switch (cmdType_)
            {
                case ECommandType.Read:
                    maxProgressValue = _session.GetMaxValueForProgressBar(cmdType_, ECommandId.ReadDevImageCmd);
                    currentCommandProperties_.MaximumSteps = maxProgressValue;
                    currentCommandProperties_.ExpectedNumOfIdDataPackages = 1;
                    currentCommandProperties_.ExpectedNumOfDevDataPackages = 1;
                    currentCommandProperties_.ExpectedNumOfConfDataPackages = 1;
                    break;
                case ECommandType.Param:
                    maxProgressValue = _session.GetMaxValueForProgressBar(cmdType_, ECommandId.WriteDevImageCmd);
                    currentCommandProperties_.MaximumSteps = maxProgressValue;
                    currentCommandProperties_.ExpectedNumOfIdDataPackages = 2;
                    currentCommandProperties_.ExpectedNumOfDevDataPackages = 1;
                    currentCommandProperties_.ExpectedNumOfConfDataPackages = 1;
                    break;
                default:
                    couldBeSet = false;
                    break;
            }
            return couldBeSet;
        }
        #endregion
    }
}
