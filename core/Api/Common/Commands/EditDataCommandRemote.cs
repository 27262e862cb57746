/*
 * Visible and enabled remote command that groups a data set with the commands that read and write
 * it; it adds no behaviour of its own to CommandRemote.
 */
namespace Taldetec.Api.Common.Commands
{
    using Data;

    #region COMMAND

    public class EditDataCommandRemote : CommandRemote
    {
        #region BEHAVIOUR

        public EditDataCommandRemote(ECommandId cmdId_) : base(cmdId_, EState.Visible | EState.Enable)
        {
        }
        #endregion //BEHAVIOUR

        #region PROPERTIES

        public DataItemsSet DataItems { get; set; }
        public Command ReadDataCommand { get; set; }
        public WriteDataCommand WriteDataCommand { get; set; }

        #endregion //PROPERTIES
    }
    #endregion // COMMAND
}
