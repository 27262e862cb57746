/*
 * Carries an export target path, an export type key and a list of device data sets, and on
 * execution passes all three to the shared FrameworkManager through SetExportData.
 */
using System.Collections.Generic;
using Taldetec.Api.Data.Device;
using Taldetec.Framework;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for exporting current device-data
    /// </summary>
    public class ExportExecuteCommand : Taldetec.Api.Common.Commands.Command {
        /// <summary>
        /// All three properties stay null until the caller fills them before execution.
        /// </summary>
        public string ExportFilePath { get; set; }
        public string ExportTypeKey { get; set; }
        public IList<DeviceDataItemsSet> ExportData { get; set; }




        public ExportExecuteCommand()
        :
            base(Taldetec.Api.Common.Commands.ECommandId.ExportExecute,
                 Taldetec.Api.Common.Commands.Command.EState.AnyData | Taldetec.Api.Common.Commands.Command.EState.FileMode) {
        }

        protected override void Execute() {
            Singleton<FrameworkManager>.Inst.SetExportData(ExportFilePath, ExportTypeKey, ExportData);
        }
    }
}
