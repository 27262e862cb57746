/*
 * Provides the walk-by variant of the virtual radio-system selector. It restricts the choice to
 * three radio systems and falls back to walk-by when the stored value is outside them. Each change
 * of the value refreshes the read-only state of the related RF configuration items. When a new
 * item is requested, it reuses the walk-by item already present under the written or read
 * configuration container, and creates one only if none is found.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
	[Serializable]
	[System.ComponentModel.Editor(typeof(Taldetec.Data.DevExEditors.TaldetecEnumComboBoxEdit), typeof(DevExpress.XtraEditors.ComboBoxEdit))]
	[CompareWith(EDataItem.RFCONFIGURATION_W, EDataItem.RFCONFIGURATION_W_RADIOSYSTEM)]
	public class DataItemBitsRFRadioSystemVirtWalkBy : DataItemBitsRFRadioSystem, IDataCreator
	{
		/// <summary>
		/// Used both as the constructor's initial value and as the fallback in Init and KnownMode.
		/// </summary>
		private const ERadioSystem CDefaultRadioSystem = ERadioSystem.WalkByOnlyS;

		#region Public properties

		/// <summary>
		/// Built on first access and cached in the field, so every later call returns the same list
		/// instance.
		/// </summary>
		public override List<ERadioSystem> EnumValuesToInclude
		{
			get
			{
				// Verificação na propriedade de valores permitidos. Não pode haver zero valores.
				if (_enumValuesToInclude == null)
				{
					_enumValuesToInclude = new List<ERadioSystem>()
					{
						ERadioSystem.Amr42,
						ERadioSystem.Amr60,
						ERadioSystem.WalkByOnlyS,
					};
				}

				return _enumValuesToInclude;
			}
		}
		#endregion // Public properties

		#region Constructor
		private List<ERadioSystem> _enumValuesToInclude = null;

		private DataItemBitsRFRadioSystemVirtWalkBy()
			: this(null, false, null)
		{
		}

		public DataItemBitsRFRadioSystemVirtWalkBy(DataItemCollection itemCollection_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.RFCONFIGURATION_WALK_BY_INVERSE, CDefaultRadioSystem, isValid_, category_)
		{
			Init();
		}

		/// <summary>
		/// Runs after the base constructor, so RadioSystemValue already holds what the base stored.
		/// For example, a stored value outside Amr42, Amr60 and WalkByOnlyS is replaced by
		/// WalkByOnlyS.
		/// </summary>
		private void Init()
		{
			RadioSystemDefaultValue = CDefaultRadioSystem;

			// Se o valor não for crível/em dados, substitui por valor por defeito vindo da definição da classe
			List<ERadioSystem> evti = EnumValuesToInclude;
			if ((evti != null) && (evti.Count > 0) && !evti.Contains(RadioSystemValue))
			{
				RadioSystemValue = RadioSystemDefaultValue;
			}
		}
		#endregion // Constructor

		#region Overloads
		public override void AddUiDependency()
		{
			AddUiDependencyReadOnly(EDataItem.RFCONFIGURATION_CONFIGURE_RFCONFIGURATION);
			AddUiDependencyReadOnly(EDataItem.RFCONFIGURATION_RADIOMODE);
			AddUiDependencyReadOnly(EDataItem.RFCONFIGURATION_RADIOSYSTEM);
			AddUiDependencyReadOnly(EDataItem.RFCONFIGURATION_FUNKPARA);
			AddUiDependencyReadOnly(EDataItem.RFCONFIGURATION_WALK_BY_DAYS_VIRTUAL);
		}

		public override object Value
		{
			set
			{
				// Captured before the base setter runs, so the UI refresh below happens only on a
				// real change and not on repeated writes of the same value.
				int prevValue = ItemValue;

				base.Value = value;

				if (prevValue != ItemValue)
				{
					UpdateUiDependency();
				}
			}
		}

		public override void UpdateUiDependency(bool undoInProgress_ = false)
		{
			// Passes the ReadOnly state together with a flag that is true whenever the radio
			// system is not walk-by only.
			UpdateUiDependenciesReadOnly(Parent, DataItem.EUiState.ReadOnly, !IsRadioSystemWalkByOnly);
		}

		public override string Description
		{
			get
			{
				string message = ml_string(4027, "Defines the device’s radio system settings:\r\nAMR-S (4.2) - AMR-S compatible transmitting with 4 data and 2 statistics telegrams.\r\nAMR-S (6.0) - AMR-S compatible transmitting with 6 data and 0 statistics telegrams.\r\nwalk-by - walk-by transmitting of telegrams.");
				// Any placeholder in the translated text receives the raw item value.
				return String.Format(message, ItemValue);
			}
		}
		#endregion // Overloads

		#region Static/own functionality
		/// <summary>
		/// Same lookup as the base class, except that unknown values map to walk-by by default.
		/// </summary>
		public static ERadioSystem KnownMode(int value_, ERadioSystem defaultEnum_ = CDefaultRadioSystem)
		{
			return DataItemBitsRFRadioSystem.KnownMode(value_, defaultEnum_);
		}
		#endregion // Static/own functionality

		#region IDataCreator Members

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			// Hidden creation requests produce no item of this kind.
			if (dataParams_.Hidden) return null;
			DataItem dataItem = null;

			// Prefers the walk-by item already built as a child of an existing configuration
			// container, so only one instance exists per container.
			DataItemContainerInteger diConfig1 = dataParams_.OwnerItems.FindAnyOf(EDataItem.RFCONFIGURATION_W,
																						EDataItem.RFCONFIGURATION_R) as DataItemContainerInteger;

			if (diConfig1 != null)
			{
				dataItem = diConfig1.Find(EDataItem.RFCONFIGURATION_WALK_BY_INVERSE);
			}

			if (dataItem == null)
			{
				dataItem = new DataItemBitsRFRadioSystemVirtWalkBy(ItemCollection, dataParams_.Valid, dataParams_.Category);
			}

			return dataItem;
		}
		#endregion // IDataCreator Members
	} // class
} // namespace
