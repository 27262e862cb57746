/*
 * Builds an M-Bus secondary address string from four separate data items and shows it in a label
 * editor. After the base refresh, it hides the editor when the bound item is missing. Otherwise it
 * looks up serial number, manufacturer, software version and medium for the same channel under the
 * machine number entry. The address is composed only when all four are present and valid; any gap
 * yields an empty value.
 */
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class MBusSecAddrValue : UdfEditorDataPoint
    {
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new MBusSecAddrNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal MBusSecAddrValue( IBaseLabelEditor editor_ )
            : base( EDataItem.MBusSecondaryAddress, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Refresh the data model with new data.
        /// </summary>
        protected override void Refresh()
        {
            // Must come first, since UdfObject is checked right after and the result may be
            // overwritten below.
            base.Refresh();

            // Visibility depends only on whether the bound item exists. A later refresh shows the
            // editor again once UdfObject is present.
            var isVisible = true;
            if ( this.UdfObject == null )
            {
                isVisible = false;
            }

            // Without an editor, visibility is skipped but the early return below still applies.
            if ( this.Editor != null )
            {
                this.Editor.Visible = isVisible;
            }

            // With no bound item nothing is composed, and Value keeps what base.Refresh left.
            if ( !isVisible)
            {
                return;
            }

            // Serial
            var deviceSerial = GetUdfObject( EDataItem.DeviceMachineNumber, EDataItem.ChanSerialNumber, this.UdfChannel ) as DataItemIdentificationNumberBase;

            // The as casts treat an item of another type exactly like a missing item, which later
            // fails the validity check.
            var softwareVersion = GetUdfObject( EDataItem.DeviceMachineNumber, EDataItem.ChanSoftwareVersion, this.UdfChannel ) as DataItemSoftwareVersionBase;

            // DataMedium
            DataItemInteger dataMedium = null;
            // Channels above 1 read the medium from HeatType; channels 0 and 1 read it from
            // ChanMedium.
            if ( this.UdfChannel > 1 )
            {
                // only if channel is not first channel
                dataMedium = GetUdfObject( EDataItem.DeviceMachineNumber, EDataItem.HeatType, this.UdfChannel ) as DataItemInteger;
            }
            else
            {
                dataMedium = GetUdfObject( EDataItem.DeviceMachineNumber, EDataItem.ChanMedium, this.UdfChannel ) as DataItemInteger;
            }

            // This fallback applies to every channel when the first lookup gave nothing or a
            // non-integer item.
            if (dataMedium == null)
            {
                dataMedium = GetUdfObject( EDataItem.DeviceMachineNumber, EDataItem.HeatMedium, this.UdfChannel ) as DataItemInteger;
            }

            // Manufacturer
            var manu = GetUdfObject( EDataItem.DeviceMachineNumber, EDataItem.MbManufacturer, this.UdfChannel ) as DataItemManufacturerBase;

            // Each item must exist and be valid, the serial must also be positive, and the
            // manufacturer text must be non-blank. Null checks come before member access in this
            // short-circuit chain.
            var isValid = ( deviceSerial     != null ) && ( deviceSerial.Valid )                && ( deviceSerial.ItemValue > 0 )
                           && ( manu != null ) && ( manu.Valid ) && ( !string.IsNullOrWhiteSpace( manu.ItemValue ) )
                           && ( softwareVersion != null ) && ( softwareVersion.Valid )
                           && ( dataMedium != null ) && ( dataMedium.Valid );

            if ( isValid )
            {
                // The manufacturer text is converted to the identifier placed in the second field
                // of the address.
                var manufacturerId = Api.Data.Convertor.ToManufacturerId( manu.ItemValue );
                // D8 pads the serial to eight digits. For example, serial 1234567, version 3 and
                // medium 4 give "01234567-{id}-3-4", where {id} is the converted manufacturer.
                this.Value = string.Format( "{0:D8}-{1}-{2}-{3}", deviceSerial.ItemValue, manufacturerId, softwareVersion.ItemValue,
                                            dataMedium.ItemValue );
            }
            else
            {
                // The field is blanked rather than showing a partial address when any part is
                // missing or invalid.
                this.Value = string.Empty;
            }
        }
    }
}
