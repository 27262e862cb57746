/*
 * Takes the OEM colour, font, graphic and text settings, with one setter for each group, so they
 * can be applied.
 */
using Taldetec.Presentation.Oem.Data;


namespace Taldetec.Presentation.Oem.Adaption
{   internal interface IOemSettingsSetOemData
    {   void SetBackColor(IOemColorSettings oemItem_);

        void SetForeColor(IOemColorSettings oemItem_);

        void SetTextFonts(IOemFontSettings oemItem_);

        void SetGraphics(IOemGraphicSettings oemItem_);

        void SetOemText(IOemTextSettings oemItem_);
    }
}
