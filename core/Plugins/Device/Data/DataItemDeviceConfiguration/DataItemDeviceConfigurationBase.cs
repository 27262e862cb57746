using System;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;

namespace Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration
{
    /// <summary>
    /// Base for device configuration words; only the bits listed in EBits have a defined meaning.
    /// </summary>
    public abstract class DataItemDeviceConfigurationBase : DataItemContainerInteger
    {
        [Flags]
        public enum EBits
        {
            WheelCounterBehavior             = 0x0001,   // 0: mirror mode; 1: roller mode
            DualSensor                       = 0x0002,   // soll Zweifachsensorik aktiviert werden?
            SleepMode                        = 0x0004,   // Bei 0: continous mode, standard; bei 1: Nachtmodus (nur alle 24h)
            Unused1                          = 0x0008,   // unbenutzt, muss immer 0 sein
            SingleSensorWithStart            = 0x0010,   // für HighLow-Sensor muss das bit gesetzt sein
            InstallOnSabotageContact         = 0x0020,   // Einbaumodus aktivieren()
            SabotageContactOn               = 0x0040,   // Sabotagemodus aktivieren()
            SupressBatteryWarning            = 0x0080,   // Keine Batterie Warnmeldung s1 ansteuern
            SummerWinterAnalyse              = 0x0100,   // Mit diesem Bit wird die Funktion Sommer-/Winteranalyse aktiviert.
            SummerValues                     = 0x0200,   // Wird diese mit 1 belegt, werden die Spitzenwerte in der Wintersaison zurückgesetzt.
            ShowPlainTextOpen                = 0x0400,   // 1:  Option Klartext zeigen ist aktiv, 0: deaktiviert
            SuppressValueDuringError         = 0x0800,   //  1:  Wert unterdrücken bei Fehler
            SurpressDisplayOfKValue          = 0x1000,   // 1: K-Wert wird im NF Mode nicht angezeigt.
        }
        /// <summary>
        /// Width of the configuration word; EBits uses only the lower 13 of these 16 bits.
        /// </summary>
        protected const int BIT_COUNT = 16;     // Anzahl gültiger Bits

        protected DataItemDeviceConfigurationBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, valid_, category_)
        {
        }

        public override void CreateValue()
        {
            // Parameter setzen
            CreateCommonValue();
        }

        /// <summary>
        /// Two configuration items of the same type compare equal when they differ only outside the
        /// sabotage, high-low start and battery warning bits.
        /// </summary>
        public override int CompareTo(object obj_)
        {
            int comp = base.CompareTo(obj_);

            // For objects of another type the base comparison result is kept unchanged.
            if (GetType() == obj_.GetType())
            {
                var value_ = obj_ as DataItemContainerInteger;
                if (value_ != null)
                {
                    // Example: 0x0041 and 0x0040 compare equal, because 0x0001 (wheel counter) is
                    // masked out.
                    const int MASK = (int) (EBits.SabotageContactOn | EBits.SingleSensorWithStart | EBits.SupressBatteryWarning);

                    // nur relevante Bits bei Komparierung benutzen
                    comp = (ItemValue & MASK).CompareTo(value_.ItemValue & MASK);
                }
            }
            return comp;
        }

        /// <summary>
        /// Name (translated)
        /// </summary>
        public override string TranslatedName => "Device Configuration";
    }
}
