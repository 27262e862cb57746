/*
 * Read-only enum item that holds the algorithm setting and supplies display text for each
 * algorithm. The TranslateEnum attribute routes enum translation through the nested class to
 * TranslateFunct. ToString converts the stored number back to the enum before calling the same
 * function, so the value list and the item text agree.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;
using Taldetec.Data.Editors;

namespace Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmSettings
{
    [Serializable]
    [ReadOnly(true)]
    [Editor(typeof(Taldetec.Data.Editors.EnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DataItemBitsAsAlgorithmR : DataItemEnum
    {
        /// <summary>
        /// Unlike the public constructor, this passes default(EDataItem) as the id, together with
        /// algorithm None.
        /// </summary>
        private DataItemBitsAsAlgorithmR() : base(null, default(EDataItem), EAlgorithm.None, false, null) { }

        public DataItemBitsAsAlgorithmR(DataItemCollection itemCollection_, EAlgorithm value_, Boolean valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.AlgorithmR, value_, valid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        [TranslateEnum(typeof(TranslateNestedInternal))]
        public enum EAlgorithm
        {
            /// <summary>
            /// Members keep default numbering from 0 (None is 0, Kalo 1 and so on), so a stored 2
            /// reads as _20X.
            /// </summary>
            None,
            Kalo,
            _20X,
            Whe3,
            Whe4,
            HamburgWater
        }

        public override string TranslatedName
        {
            get { return "Algorithm"; }
        }
        public override String Description
        {
            // Formats ItemValue directly rather than through TranslateFunct.
            get { return String.Format("Algorithm - {0}", this.ItemValue); }
        }

        private class TranslateNestedInternal : EnumTranslation<EAlgorithm>
        {
            protected override TranslateEnum TranslateEnumHandler
            {
                get { return TranslateFunct; }
            }
        }

        /// <summary>
        /// Walks all defined members, runs the switch only on the one equal to value_, then leaves
        /// the loop. A value outside the enum, such as 9, matches nothing and yields an empty
        /// string instead of an exception. Example: _20X gives 201/202.
        /// </summary>
        public static String TranslateFunct(EAlgorithm value_)
        {
            var algorithms = Enum.GetValues(typeof(EAlgorithm));
            string result = "";
            foreach (EAlgorithm i in algorithms)
            {
                if (i == value_)
                {
                    switch (i)
                        {
                            case EAlgorithm.None:
                                result += "unknown";
                                break;
                            case EAlgorithm.Kalo:
                                result += "Kalo";
                                break;
                            case EAlgorithm._20X:
                                result += "201/202";
                                break;
                            case EAlgorithm.Whe3:
                                result += "WHE3";
                                break;
                            case EAlgorithm.Whe4:
                                result += "WHE4";
                                break;
                            case EAlgorithm.HamburgWater:
                                result += "Hamburg-Water";
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    break;
                }
            }
            return result;
        }

        public override String ToString()
        {
            // Enum.ToObject accepts any number, so a stored 4 becomes Whe4 and reads WHE4, while
            // an undefined number reads as empty.
            var v = Enum.ToObject(typeof(EAlgorithm), ItemValue);
            var res = TranslateFunct((EAlgorithm)v);
            return res;
        }
    }
}
