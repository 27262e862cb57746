using System;
using System.ComponentModel;
using System.Drawing.Design;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data.Editors.CutOffDate;

namespace Taldetec.Data
{
    /// <summary>
    /// Writable next due date that is edited with the cut-off date editor; the device families
    /// give the id and the walk-by state the editor shows.
    /// </summary>
    [Serializable]
    [Editor(typeof(CutOffDateEditor), typeof(UITypeEditor))]
    public abstract class DataItemActualCutoffDateWithEditor : DataItemActualCutoffDateBase
    {
        protected DataItemActualCutoffDateWithEditor(DataItemCollection itemCollection_, EDataItem id_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }
    }
}
