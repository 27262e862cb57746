using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Gui.Common.Design.Devices
{
    /// <summary>
    /// Device families the common design treats apart: installer doors get no reset of the error
    /// status, and IC-CO boxes show their serial number as zeros. Neither is among the families
    /// this program reads (AlbatrosId.EFamilyCode), so they carry a code that no device's
    /// FamilyKnown takes.
    /// </summary>
    public static class FamilyCode
    {
        private const AlbatrosId.EFamilyCode NotRead = (AlbatrosId.EFamilyCode)(-1);

        public const AlbatrosId.EFamilyCode InstallerDoor = NotRead;
        public const AlbatrosId.EFamilyCode IcCoBox = NotRead;
    }
}
