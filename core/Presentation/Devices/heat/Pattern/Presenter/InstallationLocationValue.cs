/*
 * Shows the installation location item and, after the base refresh, re-renders a valid value as a
 * zero-padded eight-digit number.
 */
using System;
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class InstallationLocationValue : UdfEditorDataPoint
    {
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new InstallationLocationNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal InstallationLocationValue( IBaseLabelEditor editor_ )
              : base( EDataItem.InstallationLocation, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Refresh the data model with new data.
        /// </summary>
        protected override void Refresh()
        {
            // Runs first so the override works on the UdfObject and Value present after the base
            // refresh.
            base.Refresh();

            if ( this.UdfObject != null )
            {
                // Non-numeric text raises FormatException, which is swallowed so Value keeps the
                // base's text. Only that exception type is caught.
                try
                {
                    if ( this.UdfObject.Valid )
                    {
                        // For example, "1052024" becomes 1052024 and then "01052024". A null Value
                        // converts to 0 and shows "00000000".
                        var installationDate = Convert.ToInt32( this.Value );
                        this.Value = installationDate.ToString( "00000000" );
                    }
                }
                catch ( FormatException )
                {
                }
            }
        }
    }
}
