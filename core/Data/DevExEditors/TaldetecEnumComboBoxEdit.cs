/*
 * A combo box editor for enum data items that registers its repository item once and normalizes
 * edit values before passing them to the base editor. The last data item assigned is kept in
 * ItemValueBase.
 */
namespace Taldetec.Data.DevExEditors
{
    using System;

    using Taldetec.Api.Data.DataItems;

    using DevExpress.XtraEditors;


    /// <summary>
    /// Редактор для DataItem{Enum}
    /// </summary>
    public class TaldetecEnumComboBoxEdit : ComboBoxEdit, IDataItemValueGet
    {
        #region Constructors

        static TaldetecEnumComboBoxEdit()
        {
            RepositoryItems.RepositoryItemEnumComboBox.RegisterCustomEdit();
        }

        #endregion // Constructors



        #region Class propertie and methods

        /// <summary>Имя этого редактора - имя класса</summary>
        public const string Name = "EnumComboBoxEdit";

        #endregion // Class propertie and methods



        #region Properties

        /// <summary>Значение</summary>
        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }

            set
            {
                var dataItemValue = value as DataItemValueBase;
                var strVal = value as string;
                // Null and DBNull become null. A data item is recorded in ItemValueBase and passed
                // on as it is. An empty string becomes "0". Other values are passed through
                // unchanged.
                if (value == null || value is DBNull)
                {
                    value = null;
                }

                else if (dataItemValue != null)
                {
                    ItemValueBase = dataItemValue;
                }

                else if (strVal != null)
                {
                    if (string.IsNullOrEmpty(strVal))
                        value = "0";
                }

                // The base value is set only when it changes, so assigning an equal value again
                // does nothing. When the current base value is null, the assignment always
                // happens, even if the new value is also null.
                if (base.EditValue == null || !base.EditValue.Equals(value))
                    base.EditValue = value;
            }
        }


        /// <summary>Тип редактора</summary>
        public override string EditorTypeName { get { return GetType().Name; } }


        /// <summary>Значение элемента</summary>
        public DataItemValueBase ItemValueBase { get; private set; }

        #endregion // Properties
    }
}
