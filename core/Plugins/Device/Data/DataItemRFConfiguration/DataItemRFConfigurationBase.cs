/*
 * Holds the 16-bit RF configuration word of a device and expands it into child items: radio mode,
 * radio system, a virtual radio-system selector, walk-by days and individual flag bits. It also
 * folds those children back into the word. CreateChildren decodes the word, and may use a second
 * value for C-mode devices, while CreateValue rebuilds the word from the children the user may
 * edit. The Value and Value2 setters keep the low byte of both values equal. Equality ignores the
 * RF coding bit, and it also ignores the high byte while walk-by is inactive. Static predicates
 * decode single fields and are shared with the derived written and read items.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
	public abstract class DataItemRFConfigurationBase : DataItemContainerInteger, IDataItemDependentValueGet
	{
		// Bit-definitions
		private const Int32 BIT_COUNT = 16;
		public const DataItem.ERfCfgBits DayOfWeekAllOff =
			DataItem.ERfCfgBits.bitDayOfWeek07_off | DataItem.ERfCfgBits.bitDayOfWeek01_off |
			DataItem.ERfCfgBits.bitDayOfWeek02_off | DataItem.ERfCfgBits.bitDayOfWeek03_off |
			DataItem.ERfCfgBits.bitDayOfWeek04_off | DataItem.ERfCfgBits.bitDayOfWeek05_off |
			DataItem.ERfCfgBits.bitDayOfWeek06_off;
		/// <summary>
		/// The long-header bit tells S mode (set) from C mode (clear) whenever a radio system is
		/// present.
		/// </summary>
		public const Int32 MaskRadioMode = (Int32)DataItem.ERfCfgBits.bitLongerHeader;
		/// <summary>
		/// The two low bits select the radio system; zero means there is no radio.
		/// </summary>
		public const Int32 MaskRadioSys = 0x03;
		/// <summary>
		/// Radio mode plus radio system. If the long-header bit is 0x08, as the bit comments in
		/// CreateChildren state, this mask is 0x0B.
		/// </summary>
		public const Int32 MaskRadio = MaskRadioMode | MaskRadioSys;
		public const Int32 MaskFunkpara = 0xFF;
		/// <summary>
		/// The high byte holds the seven day-of-week-off bits (0x100..0x4000) and the monthly
		/// walk-by bit (0x8000).
		/// </summary>
		public const Int32 MaskDOWWOWB = 0xFF00;
		public const Int32 MonthlyWalkByBitMask = (Int32)DataItem.ERfCfgBits.bitDOWWOWB;

		#region Overloads
		public override String TranslatedName
		{
			get
			{
				return "RFConfiguration Bits";
			}
		}
		#endregion // Overloads

		#region Constructor
		protected DataItemRFConfigurationBase(DataItemCollection itemCollection_, EDataItem id_, Int32 value_, Boolean isValid_, DataItemCategory category_)
			: base(itemCollection_, id_, value_, isValid_, category_)
		{
		}
		#endregion // Constructor

		#region Overloads
		public override void CreateChildren(DataItemDependencies dependencies_)
		{
			// rfCfgValue is a working copy. It may lose bits below, and at the end it is written
			// back as the item value.
			Int32 rfCfgValue = ItemValue;
			Int32 rfCfgMode = rfCfgValue & MaskRadio;

			Int32 rfCfgValue2 = rfCfgValue;
			Int32 rfCfgMode2 = rfCfgMode;

			// Without a usable second value, the second set of values mirrors the first.
			if (IsValue2Set && (Value2 != null))
			{
				rfCfgValue2 = ItemValue2;
				rfCfgMode2 = rfCfgValue2 & MaskRadio;
			}

			// The existing children are looked up before ClearChildren, so their Checked states
			// can be carried over to the rebuilt items.
			DataItemBitsRFRadioModeW runningDIRadioMode = Find(EDataItem.RFCONFIGURATION_W_RADIOMODE) as DataItemBitsRFRadioModeW;
			DataItemBitsRFRadioSystem runningDIRadioSystem = Find(EDataItem.RFCONFIGURATION_W_RADIOSYSTEM) as DataItemBitsRFRadioSystem;

			DataItemRFNoWalkByDaysVirtual runningDIWbDaysVirt = Find(EDataItem.RFCONFIGURATION_WALK_BY_DAYS_VIRTUAL) as DataItemRFNoWalkByDaysVirtual;

			ClearChildren();

			#region Hide Items Due to Invalid RF Configuration
			// With no radio system bits, nothing but the placeholder is built, and ItemValue, the
			// init values and Value2 are left untouched.
			if ((rfCfgMode & MaskRadioSys) == 0)
			{
				// Invisible dummy item added otherwise the RFConfiguration container will contain no childs
				AddInvisibleDummyItem();
				return;
			}
			#endregion

			#region Add RFMode and RFModeSys
			DataItemBitsRFRadioModeBase.ERadioMode radioMode = DataItemBitsRFRadioModeW.KnownMode(rfCfgMode);
			DataItemBitsRFRadioModeBase.ERadioMode altRadioMode;
			// The alternative mode is always the opposite one, and it becomes the second value of
			// a C-mode device.
			if (radioMode == DataItemBitsRFRadioModeBase.ERadioMode.CMode)
			{
				altRadioMode = DataItemBitsRFRadioModeBase.ERadioMode.SMode;
			}
			else
			{
				altRadioMode = DataItemBitsRFRadioModeBase.ERadioMode.CMode;
			}

			// Gives the second value the low byte of the first value. For example, a value of
			// 0x030A with a second value of 0x0509 gives 0x050A, so rfCfgMode2 becomes 0x0A.
			if (IsRadioModeCDevice())
			{
				// Clearing _funkpara, but preserve it as default for the alternative mode
				rfCfgValue2 &= ~MaskFunkpara;
				rfCfgValue2 |= (rfCfgValue & MaskFunkpara);
				rfCfgMode2 = rfCfgValue2 & MaskRadio;
			}

			DataItemBitsRFRadioModeW diRadioMode = new DataItemBitsRFRadioModeW(ItemCollection, radioMode, Valid, Category);
			if (IsRadioModeCDevice())
			{
				diRadioMode.Value2 = altRadioMode;
			}

			if (runningDIRadioMode != null)
			{
				if (!ReferenceEquals(diRadioMode, runningDIRadioMode))
				{
					diRadioMode.Checked = runningDIRadioMode.Checked;
				}
			}

			// Marks the mode as modified when there is no radio, or when S mode differs between
			// the current and the initial value.
			if (HasRadioModeChanged())
			{
				diRadioMode.Modified = true;
			}

			Add(diRadioMode);

			if (ItemCollection != null)
			{
				ItemCollection.Add(diRadioMode);
			}

			// Register Radio Mode with device configuration
			DataItemBitsRFRadioSystem.ERadioSystem radioSys = DataItemBitsRFRadioSystem.KnownMode(rfCfgMode, DataItemBitsRFRadioSystem.ERadioSystem.None);
			DataItemBitsRFRadioSystem.ERadioSystem radioSys2 = DataItemBitsRFRadioSystem.KnownMode(rfCfgMode2, DataItemBitsRFRadioSystem.ERadioSystem.None);
			// The plain radio-system item goes into this container only. The virtual selector
			// below is also registered in ItemCollection.
			DataItemBitsRFRadioSystem diRadioSys = new DataItemBitsRFRadioSystem(ItemCollection, radioSys, Valid, Category);
			if (IsRadioModeCDevice())
			{
				diRadioSys.Value2 = radioSys2;
			}

			if (runningDIRadioSystem != null)
			{
				diRadioSys.Checked = runningDIRadioSystem.Checked;
			}

			Add(diRadioSys);

			DataItemBitsRFRadioSystem diRadioSystem = null;

			// Add virtual RF mode
			if (IsRadioModeCDevice())
			{
				if (radioMode == DataItemBitsRFRadioModeBase.ERadioMode.CMode)
				{
					diRadioSystem = new DataItemBitsRFRadioSystemVirtC(ItemCollection, radioSys, Valid, Category);
				}
				else
				{
					diRadioSystem = new DataItemBitsRFRadioSystemVirtS(ItemCollection, radioSys, Valid, Category);
				}

				diRadioSystem.Value2 = radioSys2;
			}
			else
			{
				if (radioSys == DataItemBitsRFRadioSystem.ERadioSystem.WalkByOnlyS)
				{
					diRadioSystem = new DataItemBitsRFRadioSystemVirtWalkBy(ItemCollection, Valid, Category);
				}
				else
				{
					diRadioSystem = new DataItemBitsRFRadioSystemVirtAmr(ItemCollection, radioSys, Valid, Category);
				}
			}

			if (runningDIRadioSystem != null)
			{
				diRadioSystem.Checked = runningDIRadioSystem.Checked;
			}

			Add(diRadioSystem);

			if (ItemCollection != null)
			{
				ItemCollection.Add(diRadioSystem);
			}
			#endregion

			// Remove Walk-By and Baudrates for radio modes disabled when walk-by is not active
			if (!IsWalkByActive())
			{
				// Keeps only the low four bits. The bit loop below then sees the day and monthly
				// bits as clear, and the value written back at the end drops them too. For
				// example, 0x8F0B becomes 0x000B.
				rfCfgValue &= 0x00F;
			}
			else
			{
				#region Add WbDaysVirtual
				// The seven day-of-week-off bits (8..14) as a value from 0 to 127. For example,
				// 0x0300 gives 3.
				Int32 numberOfDaysInWeek = (rfCfgValue & 0x7F00) >> 8;
				DataItemRFNoWalkByDaysVirtual.EWbDays wbDays;
				// The default walk-by days depend on the mode: Four for C mode and One for S mode.
				if (IsRadioModeC(rfCfgMode))
				{
					wbDays = DataItemRFNoWalkByDaysVirtual.EWbDays.Four;
				}
				else
				{
					wbDays = DataItemRFNoWalkByDaysVirtual.EWbDays.One;
				}

				// Default "NumberOfDays"
				DataItemRFNoWalkByDaysVirtual diWbDaysVirt = new DataItemRFNoWalkByDaysVirtual(ItemCollection, numberOfDaysInWeek, Valid, Category, wbDays);

				if (IsRadioModeCDevice())
				{
					Int32 numberOfDaysInWeek2 = (rfCfgValue2 & 0x7F00) >> 8;
					diWbDaysVirt.ItemValue2 = numberOfDaysInWeek2;
					diWbDaysVirt.Valid2 = Valid2;
				}

				// First checked "NumberOfDays"
				if (runningDIWbDaysVirt != null)
				{
					diWbDaysVirt.Checked = runningDIWbDaysVirt.Checked;
				}

				Add(diWbDaysVirt);
				if (ItemCollection != null)
				{
					ItemCollection.Add(diWbDaysVirt);
				}
				#endregion
			}

			//----------------------------- Add Individual bits starting from 0x04

			// Loop through result container and add any kind of missing IDataItems for items those either isn't
			// supplied by the device or are disabled due to incoherency
			Int32 bitVal = 1; for (Int32 cnt = 0; cnt < BIT_COUNT; cnt++)
			{
				DataItemBitEnum item = null;

				Int32 curVal = rfCfgValue & bitVal;
				Boolean curChk = curVal > 0;

				// The same bit taken from the second value. It is attached to the item only on
				// C-mode devices.
				Int32 curVal2 = rfCfgValue2 & bitVal;

				switch (bitVal)
				{
					// Bit 3 = 0x04
					case (Int32)DataItem.ERfCfgBits.bitRfCoding:
						item = new DataItemBitRfCoding(ItemCollection, cnt, curChk, Valid, Category);
						break;

					// Bit 4 = 0x08
					case (Int32)DataItem.ERfCfgBits.bitLongerHeader:
						item = new DataItemBitRFLongHeader(ItemCollection, cnt, curChk, Valid, Category);
						break;

					// Bit 8 = 0x100
					case (Int32)DataItem.ERfCfgBits.bitDayOfWeek07_off:
						item = new DataItemBitRFDayOfWeek07Off(ItemCollection, cnt, curChk, Valid, Category);
						break;

					// Bit 9 = 0x200
					case (Int32)DataItem.ERfCfgBits.bitDayOfWeek01_off:
						item = new DataItemBitRFDayOfWeek01Off(ItemCollection, cnt, curChk, Valid, Category);
						break;

					// Bit 10 = 0x400
					case (Int32)DataItem.ERfCfgBits.bitDayOfWeek02_off:
						item = new DataItemBitRFDayOfWeek02Off(ItemCollection, cnt, curChk, Valid, Category);
						break;

					// Bit 11 = 0x0800
					case (Int32)DataItem.ERfCfgBits.bitDayOfWeek03_off:
						item = new DataItemBitRFDayOfWeek03Off(ItemCollection, cnt, curChk, Valid, Category);
						break;

					// Bit 12 = 0x1000
					case (Int32)DataItem.ERfCfgBits.bitDayOfWeek04_off:
						item = new DataItemBitRFDayOfWeek04Off(ItemCollection, cnt, curChk, Valid, Category);
						break;

					// Bit 13 = 0x2000
					case (Int32)DataItem.ERfCfgBits.bitDayOfWeek05_off:
						item = new DataItemBitRFDayOfWeek05Off(ItemCollection, cnt, curChk, Valid, Category);
						break;

					// Bit 14 = 0x4000
					case (Int32)DataItem.ERfCfgBits.bitDayOfWeek06_off:
						item = new DataItemBitRFDayOfWeek06Off(ItemCollection, cnt, curChk, Valid, Category);
						break;

					// Bit 15 = 0x8000
					// WalkByModeValue
					case (Int32)DataItem.ERfCfgBits.bitDOWWOWB:
						// Only add the WalkByMode if active, "functionality bits"
						if (IsWalkByActive())
						{
							Boolean permanent = IsWalkByPermanent();

							DataItemBitRFMonthlyWalkByMode diMm12 = new DataItemBitRFMonthlyWalkByMode(ItemCollection, cnt, curChk, Valid, permanent, Category);

							// When the mode has switched between C and S since the initial value,
							// the monthly walk-by item takes the defaults for the new mode.
							if (HasRadioModeChangedFromCtoSMode())
							{
								diMm12.SetDefaultsForSMode();
							}
							else if (HasRadioModeChangedFromStoCMode())
							{
								diMm12.SetDefaultsForCMode();
							}

							// Make sure that the MonthlyWalkbyDate bit is cleared when yearly
							if (diMm12.IsYearly)
							{
								// Clearing the bit in rfCfgValue also clears it in the value that
								// may be written back at the end of CreateChildren.
								rfCfgValue &= ~(Int32)DataItem.ERfCfgBits.bitDOWWOWB;
								curVal = rfCfgValue & bitVal;
							}

							item = diMm12;
						}
						break;
				}

				if (item != null)
				{
					if (IsRadioModeCDevice())
					{
						item.ItemValue2 = curVal2;
					}

					Add(item);

					if (ItemCollection != null)
					{
						// Only the monthly walk-by bit item is registered in ItemCollection; the
						// other bit items live in this container only.
						if (bitVal == (Int32)DataItem.ERfCfgBits.bitDOWWOWB)
						{
							ItemCollection.Add(item);
						}
					}
				}

				bitVal <<= 1;
			}

			#region Force InitValue to calculated "ItemValue" after e.g. device simulator changes
			// Force "InitItemValue" synchronization upon changes
			Boolean needInvVerification = IsRadioModeS();
			Boolean initIsRadioModeS = IsInitModeS();

			Boolean forceUpdateOfInitValues = false;
			if (initIsRadioModeS && !needInvVerification)
			{
				forceUpdateOfInitValues = true;
			}
			else if (!initIsRadioModeS && needInvVerification)
			{
				forceUpdateOfInitValues = true;
			}
			else
			{
				forceUpdateOfInitValues = false;
				// Force recalculation of InitValues when no radio mode item existed before
				if (runningDIRadioMode == null)
				{
					InitItemValue = rfCfgValue;
					if (IsValue2Set)
					{
						InitItemValue2 = rfCfgValue2;
					}
				}

				// With the mode unchanged, the current values are reset to the initial values.
				ItemValue = InitItemValue;
				if (IsValue2Set)
				{
					ItemValue2 = InitItemValue2;
				}
			}

			if (forceUpdateOfInitValues)
			{
				if (IsValue2Set)
				{
					if (ItemValue2 != rfCfgValue2)
					{
						ItemValue2 = rfCfgValue2;
					}
				}
			}
			#endregion

			// Writes the decoded word back on a forced update, or when no value is set yet.
			if (forceUpdateOfInitValues || (Value == null))
			{
				if ((Value == null) || (ItemValue != rfCfgValue))
				{
					ItemValue = rfCfgValue;
				}
			}
		}

		/// <summary>
		/// Keeps the container non-empty with an unchecked None radio system. This item goes into
		/// the container only and is not registered in ItemCollection.
		/// </summary>
		private void AddInvisibleDummyItem()
		{
			DataItemBitsRFRadioSystem.ERadioSystem rs = DataItemBitsRFRadioSystem.ERadioSystem.None;
			DataItemBitsRFRadioSystem diRs = new DataItemBitsRFRadioSystem(ItemCollection, rs, Valid, Category);
			diRs.Checked = false;
			if (IsRadioModeCDevice())
			{
				diRs.Value2 = rs;
			}

			Add(diRs);
		}

		/// <summary>
		/// Rebuilds the word from the children in three steps: editable flag bits first, then the
		/// radio bits taken from the virtual selector, and finally the walk-by days.
		/// </summary>
		public override void CreateValue()
		{
			Int32 val = ItemValue;
			Int32 mask = 0;
			Int32 maskedChildVals = 0;

			for (Int32 i = 0; i < Count; ++i)
			{
				DataItemBitEnum bit = this[i] as DataItemBitEnum;
				if (bit == null)
					continue;

				// Read-only bits keep their current value in the word.
				if (bit.ReadOnly)
					continue;

				DataItemBitRFDayOfWeekOffBase diBitDowOff = this[i] as DataItemBitRFDayOfWeekOffBase;

				// DOW offs are handled in DataItemRFNoWalkByDaysVirtual
				if (diBitDowOff != null)
				{
					continue;
				}

				// Collects a mask of the bit positions to replace and the new bits for them. For
				// example, RfCoding (position 2) set and LongHeader (position 3) clear give a mask
				// of 0x0C and bits of 0x04. A value of 0x000B then becomes 0x0007.
				Int32 cbv = 1 << bit.BitPosition;
				mask |= cbv;
				maskedChildVals |= cbv * (bit.IsSetForDevice ? 1 : 0);
			}

			val &= ~mask;
			val |= (maskedChildVals & mask);

			#region Set New RFMode...
			// ... and clean previous radiobits
			DataItemValueBase runningDIRadioSystem = Find(EDataItem.RFCONFIGURATION_W_RADIOSYSTEM) as DataItemValueBase;

			if (runningDIRadioSystem != null)
			{
				// Whichever virtual selector CreateChildren added is the source of the
				// radio-system bits.
				DataItemBitsRFRadioSystem runningDIRadioSystemVirt = FindAnyOf(EDataItem.RFCONFIGURATION_WALK_BY_INVERSE,
																				EDataItem.RFCONFIGURATION_RADIOSYSTEM_VIRT_AMR,
																				EDataItem.RFCONFIGURATION_RADIOSYSTEM_VIRT_C,
																				EDataItem.RFCONFIGURATION_RADIOSYSTEM_VIRT_S) as DataItemBitsRFRadioSystem;

				if ((runningDIRadioSystemVirt != null) && (runningDIRadioSystemVirt.Value != null))
				{
					Int32 radioMode = -1;
					Int32 radioSys = runningDIRadioSystemVirt.ItemValue;

					DataItemBitsRFRadioModeW runningDIRadioMode = Find(EDataItem.RFCONFIGURATION_W_RADIOMODE) as DataItemBitsRFRadioModeW;
					if (runningDIRadioMode != null)
					{
						// The radio mode overrides the selector's long-header bit only once the
						// user has modified it. Otherwise radioMode stays -1 and the selector's
						// bit is used as it is.
						if (runningDIRadioMode.Modified)
						{
							radioMode = runningDIRadioMode.ItemValue;
						}

						if (radioMode != -1)
						{
							radioSys &= ~MaskRadioMode;
							radioSys |= radioMode & MaskRadioMode;
						}
					}

					// Set the value without notifying the owner
					DataItemValueBase owner = runningDIRadioSystem.Owner;
					runningDIRadioSystem.Owner = null;
					runningDIRadioSystem.Value = radioSys;
					runningDIRadioSystem.Owner = owner;

					val &= ~MaskRadio;
					val |= radioSys & MaskRadio;
				}
			}
			#endregion

			#region Set WbDaysOff...
			DataItemRFNoWalkByDaysVirtual runningDIRfConfDaysWbOff = Find(EDataItem.RFCONFIGURATION_WALK_BY_DAYS_VIRTUAL) as DataItemRFNoWalkByDaysVirtual;
			if (runningDIRfConfDaysWbOff != null)
			{
				// The days item replaces bits 8..14 only when modified. For example, an item value
				// of 0x05 sets 0x0500.
				if (runningDIRfConfDaysWbOff.Modified)
				{
					val &= ~0x7F00;
					val |= (runningDIRfConfDaysWbOff.ItemValue & 0x7F) << 8;
				}
			}
			#endregion

			// Assigned only on change, so an unchanged word causes no write.
			if (ItemValue != val)
			{
				ItemValue = val;
			}
		}

		public override Object Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				base.Value = value;

				// After a write of the first value, the second value's low byte is overwritten
				// with the first value's low byte. For example, 0x020B and 0x0109 give a second
				// value of 0x010B.
				if (IsValue2Set)
				{
					Int32 v1; Int32 v2;
					if (ConvertToType<Int32>(Value, out v1) && ConvertToType<Int32>(Value2, out v2))
					{
						// Keep the RF coding of both values in sync
						Int32 v1coding = v1 & MaskFunkpara;
						Int32 v2coding = v2 & MaskFunkpara;
						if (v1coding != v2coding)
						{
							v2 &= ~MaskFunkpara;
							v2 |= v1coding;

							base.Value2 = v2;
						}
					}
				}
			}
		}

		public override Object Value2
		{
			get
			{
				return base.Value2;
			}
			set
			{
				// Same low-byte sync as in the Value setter. It writes through base.Value2, so it
				// does not re-enter this setter.
				base.Value2 = value;
				Int32 v1; Int32 v2;

				if (ConvertToType<Int32>(Value, out v1) && ConvertToType<Int32>(Value2, out v2))
				{
					// Keep the RF coding of both values in sync
					Int32 v1coding = v1 & MaskFunkpara;
					Int32 v2coding = v2 & MaskFunkpara;
					if (v1coding != v2coding)
					{
						v2 &= ~MaskFunkpara;
						v2 |= v1coding;

						base.Value2 = v2;
					}
				}
			}
		}
		#endregion // Overloads

		#region Static/own functionality
		public override Boolean HasRadio()
		{
			return HasRadio(ItemValue);
		}
		public override Boolean IsRadioModeC()
		{
			return IsRadioModeC(ItemValue);
		}
		public override Boolean IsRadioModeS()
		{
			return IsRadioModeS(ItemValue);
		}
		/// <summary>
		/// Also reports a change when no radio is configured at all.
		/// </summary>
		public Boolean HasRadioModeChanged()
		{
			if (!HasRadio())
			{
				return true;
			}

			Boolean newSMode = IsRadioModeS(ItemValue);
			Boolean oldSMode = IsRadioModeS(InitItemValue);

			if ((newSMode && !oldSMode) || (!newSMode && oldSMode))
			{
				return true;
			}

			return false;
		}
		public override Boolean IsRadioSystemWalkByOnly()
		{
			return IsRadioSystemWalkByOnly(ItemValue);
		}
		public override Boolean IsRadioSystemAmrOms()
		{
			return IsRadioSystemAmrOms(ItemValue);
		}
		public virtual Boolean IsWalkByMonthly()
		{
			return IsWalkByMonthly(ItemValue);
		}

		public override Int32 CompareTo(Object obj_)
		{
			Int32 result = 0;

			// Use this bits only: all 16 bits except the RF coding
			Int32 useBits = 0xFFFF;
			useBits &= ~(Int32)ERfCfgBits.bitRfCoding;

			DataItemContainerInteger dbObj = obj_ as DataItemContainerInteger;

			// Only two objects of exactly the same runtime type are compared bitwise; anything
			// else goes to the base comparison.
			if (dbObj != null && base.GetType() == obj_.GetType())
			{
				// The walk-by state of this object, not of the other one, decides whether the high
				// byte counts. For example, with walk-by inactive, 0x010F and 0x000B both mask to
				// 0x0B and compare as equal.
				Boolean useWbBits = IsWalkByActive();
				if (!useWbBits)
				{
					// Clean WB bits and do the compare
					useBits &= ~MaskDOWWOWB;
				}

				// The values are widened through UInt32, so the ordering is unsigned.
				Int64 thisCount = (UInt32)ItemValue & useBits;
				Int64 objWbCount = (UInt32)dbObj.ItemValue & useBits;

				result = thisCount.CompareTo(objWbCount);
			}
			else
			{
				result = base.CompareTo(obj_);
			}

			return result;
		}

		public override Boolean Equals(Object obj_)
		{
			return obj_ != null && CompareTo(obj_) == 0;
		}

		public override Int32 GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Each typed overload routes RF configuration items to the bitwise comparison above.
		/// </summary>
		public override Int32 CompareTo(DataItem other_)
		{
			DataItemRFConfigurationBase art = other_ as DataItemRFConfigurationBase;
			if (art != null)
			{
				return CompareTo((Object)other_);
			}

			return base.CompareTo(other_);
		}

		public override Boolean Equals(DataItem other_)
		{
			return CompareTo(other_) == 0;
		}

		public override Int32 CompareTo(DataItemValueBase other_)
		{
			DataItemRFConfigurationBase art = other_ as DataItemRFConfigurationBase;
			if (art != null)
			{
				return CompareTo((Object)other_);
			}

			return base.CompareTo(other_);
		}

		public override Boolean Equals(DataItemValueBase other_)
		{
			return CompareTo(other_) == 0;
		}

		public override Int32 CompareTo(DataItemCollection other_)
		{
			DataItemRFConfigurationBase art = other_ as DataItemRFConfigurationBase;
			if (art != null)
			{
				return CompareTo((Object)other_);
			}

			return base.CompareTo(other_);
		}

		public override Boolean Equals(DataItemCollection other_)
		{
			return CompareTo(other_) == 0;
		}

		public override Int32 CompareTo(DataItemContainerInteger other_)
		{
			DataItemRFConfigurationBase art = other_ as DataItemRFConfigurationBase;
			if (art != null)
			{
				return CompareTo((Object)other_);
			}

			return base.CompareTo(other_);
		}

		public override Boolean Equals(DataItemContainerInteger other_)
		{
			return CompareTo(other_) == 0;
		}

		public static Boolean HasRadio(Int32 rfValue_)
		{
			Int32 mode = rfValue_ & MaskRadioSys;
			return mode != 0;
		}

		public static Boolean IsRadioModeC(Int32 rfValue_)
		{
			return HasRadio(rfValue_) && !IsLongHeader(rfValue_);
		}

		public static Boolean IsRadioModeS(Int32 rfValue_)
		{
			return HasRadio(rfValue_) && IsLongHeader(rfValue_);
		}

		public static Boolean IsLongHeader(Int32 rfValue_)
		{
			Int32 mode = rfValue_ & (Int32)ERfCfgBits.bitLongerHeader;
			return mode == (Int32)ERfCfgBits.bitLongerHeader;
		}

		public static Boolean IsRadioSystemWalkByOnly(Int32 rfValue_)
		{
			Int32 mode = rfValue_ & (Int32)ERfCfgBits.bitTransmitting;
			// The values of these enum bits are defined outside this class, so the match depends
			// on ERfCfgBits.
			return mode == ((Int32)ERfCfgBits.bitRFOperationMode2 | (Int32)ERfCfgBits.bitRFOperationMode1);
		}

		public static Boolean IsRadioSystemAmrOms(Int32 rfValue_)
		{
			Int32 mode = rfValue_ & MaskRadioSys;
			// True when exactly one of the two operation-mode bits is set, and false for none or
			// both.
			return (mode == (Int32)ERfCfgBits.bitRFOperationMode1) || (mode == (Int32)ERfCfgBits.bitRFOperationMode2);
		}

		public static Boolean IsWalkByMonthly(Int32 rfValue_)
		{
			Int32 mode = rfValue_ & (Int32)ERfCfgBits.bitDOWWOWB;
			return mode == (Int32)ERfCfgBits.bitDOWWOWB;
		}

		// For use in evaluating parameter changes...
		public static Boolean WillChgLongHeader(Int32 oldRfValue_, Int32 newRfValue_)
		{
			Boolean oldGt32Btm = IsLongHeader(oldRfValue_);
			Boolean newGt32Btm = IsLongHeader(newRfValue_);

			return !(oldGt32Btm == newGt32Btm);
		}

		/// <summary>
		/// True only for a change from walk-by only to any other system.
		/// </summary>
		public static Boolean WillClrWalkByOnlyMode(Int32 oldRfValue_, Int32 newRfValue_)
		{
			Boolean walkByOld = IsRadioSystemWalkByOnly(oldRfValue_) && !IsRadioSystemWalkByOnly(newRfValue_);

			return walkByOld;
		}
		#endregion // Static/own functionality

		#region IDataItemDependencyUiEditActivation Members
		public override void AddUiDependency()
		{
			// Registers this item as dependent on the written radio-mode item.
			AddUiDependency(EDataItem.RFCONFIGURATION_W_RADIOMODE, Id);
		}
		#endregion // IDataItemDependencyUiEditActivation Members

		#region IDataItemDependentValueGet Members
		public virtual void ModifyDependentValues(DataItemValueBase diVal_, Boolean undoInProgress_)
		{
			// Reacts only to the written radio-mode item, and only when its value actually
			// changed.
			if ((diVal_ == null) || !diVal_.Id.Equals(EDataItem.RFCONFIGURATION_W_RADIOMODE)) return;
			if (!diVal_.ValueDiffersFromLast) return;

			// Reset values only
			ItemValue = InitItemValue;
			SwapValues();
		}
		#endregion // IDataItemDependentValueGet Members
	} // class
}// namespace
