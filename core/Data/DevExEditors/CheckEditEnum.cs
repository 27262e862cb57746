/*
 * A DevExpress check box editor that turns a boolean edit value straight into a checked or
 * unchecked state. The static constructor registers its repository item once, before the first
 * instance is created.
 */
namespace Taldetec.Data.DevExEditors
{
    public class CheckEditEnum : DevExpress.XtraEditors.CheckEdit
    {
        static CheckEditEnum()
        {
            RepositoryItems.RepositoryItemCheckEditEnum.RegisterCustomEdit();
        }


        public CheckEditEnum()
        {
            QueryCheckStateByValue += CheckEditEnum_QueryCheckStateByValue;
        }

        private static void CheckEditEnum_QueryCheckStateByValue(object sender_, DevExpress.XtraEditors.Controls.QueryCheckStateByValueEventArgs evArgs_)
        {
            // Only boolean values are marked handled, so any other value type is left to the base
            // editor's own check-state mapping.
            if (evArgs_.Value is bool)
            {
                evArgs_.Handled = true;

                if ((bool)evArgs_.Value)
                {
                    evArgs_.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    evArgs_.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }


        public override string EditorTypeName
        {
            get { return GetType().Name; }
        }
    }
}
