/*
 * String data item holding a model version text, which the constructor parses once into a numeric
 * Albatros id. FamilyCode works out a family from that number and returns None when there is no
 * value or the parse produced nothing.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.Device
{
    public abstract class DataItemModelVersionBase : DataItemString
    {
        /// <summary>
        /// Written only in the constructor, so later changes to Value do not update it.
        /// </summary>
        private ulong _albatrosIdNum;

        protected DataItemModelVersionBase(DataItemCollection itemCollection_, EDataItem id_, string value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
            _albatrosIdNum = 0;

            // A null result from FromString leaves the number at 0, which FamilyCode treats as no
            // id.
            AlbatrosId id = AlbatrosId.FromString(value_, null);
            if (id != null)
            {
                _albatrosIdNum = id.Value;
            }
        }

        public override string Description
        {
            get { return "Model Version/Albatros id"; }
        }

        public override string TranslatedName
        {
            get { return Name; }
        }

        public ulong AlbatrosIdValue { get { return _albatrosIdNum; } }

        public AlbatrosId.EFamilyCode FamilyCode
        {
            get
            {
                // Example: a string that does not parse leaves AlbatrosIdValue at 0, so None is
                // returned without calling GetFamilyCode.
                if ((Value == null) || (AlbatrosIdValue == 0))
                {
                    return AlbatrosId.EFamilyCode.None;
                }

                var familyCode_ = AlbatrosId.GetFamilyCode(AlbatrosIdValue);
                var eRetFamily = (AlbatrosId.EFamilyCode) familyCode_;
                return eRetFamily;
            }
        }
    }
}
