using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;

namespace Taldetec.Data.Editors
{
    /// <summary>
    /// Drop-down editor of an enum item (DataItemEnum): lists the values of the item's enum type
    /// by their translated texts, and the value picked becomes the item's value. A read-only item
    /// or a value that is no enum item opens nothing.
    /// </summary>
    public class EnumEditor : UITypeEditor
    {
        #region methods

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context_)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context_, IServiceProvider provider_, object value_)
        {
            DataItemEnum item = value_ as DataItemEnum;
            if ((item == null) || item.ReadOnly || (item.EnumType == null) || (provider_ == null))
            {
                return value_;
            }

            var editorService = (IWindowsFormsEditorService)provider_.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null)
            {
                return value_;
            }

            // one entry per value, however many names (aliases) it has
            var values = new List<Enum>();
            foreach (Enum enumValue in Enum.GetValues(item.EnumType))
            {
                if (!values.Contains(enumValue))
                {
                    values.Add(enumValue);
                }
            }

            using (var listBox = new ListBox())
            {
                listBox.BorderStyle = BorderStyle.None;
                listBox.IntegralHeight = true;
                foreach (Enum enumValue in values)
                {
                    listBox.Items.Add(enumValue.Translate());
                }
                listBox.SelectedIndex = values.IndexOf(item.EnumValue);
                listBox.Height = listBox.ItemHeight * Math.Min(values.Count + 1, 12);
                listBox.Click += (sender_, evArgs_) => editorService.CloseDropDown();

                editorService.DropDownControl(listBox);

                if (listBox.SelectedIndex >= 0)
                {
                    item.Value = values[listBox.SelectedIndex];
                }
            }

            return value_;
        }

        #endregion
    }
}
