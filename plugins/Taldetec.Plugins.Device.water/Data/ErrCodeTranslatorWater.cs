/*
 * Configures the shared error-code translator for water devices by passing it a fixed mask
 * constant and the water family code.
 */
using Taldetec.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.water.Data
{
    public class ErrCodeTranslatorWater : ErrCodeTranslatorBase
    {
        public const EErrCode MaskErrCodesWater = (EErrCode)0x470FF81F;

        public ErrCodeTranslatorWater()
            : base(MaskErrCodesWater, AlbatrosId.EFamilyCode.AARFWATER)
        {
        }

    }
}
