/*
 * Represents a 12-slot bit pattern as one child bit item per slot and converts between that
 * pattern and a compact decimal code. BitsToCodedInt reduces a run of set slots to its first and
 * last slot, 1-based, packed as first * 100 + last. CodedIntToBits rebuilds the mask from such a
 * code. The two are inverse for a single contiguous run, including one that wraps from slot 12 to
 * slot 1.
 */
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsSummerWinterAnalyse;

namespace Taldetec.Plugins.Device.caloric.Data
{
    public abstract class DataItemSummerWinterAnalyseBase : DataItemContainerInteger
    {
        private const int BIT_COUNT = 12;

        protected DataItemSummerWinterAnalyseBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, valid_, category_)
        {

        }

        public override string TranslatedName
        {
            get { return "SummerWinterAnalyse"; }
        }

        public static int BitsToCodedInt(int bitsIn_)
        {
            int encodedslotvalues = 0;

            // Copying the 12 bits into bits 12-23 makes a run that wraps from bit 11 to bit 0
            // contiguous; for example, 0xC03 becomes 0xC03C03.
            int totalbits = (bitsIn_ << 12) | (bitsIn_ & 0xfff);

            if (totalbits > 0)
            {
                int highlimit = -1;
                int lowlimit = -1;

                // When bits 11 and 12 are both set, slot 12 and slot 1 are both set, so the run
                // wraps and is measured in the doubled pattern.
                if ((totalbits & 0x1800) == (0x1800))
                {
                    bool wasbitset = true;
                    int mask = 0x01000;

                    // The upward scan of the copy records the index just past each set-to-clear
                    // edge; for 0xC03 that index is 14.
                    for (var j = 12; j < 24; j++)
                    {
                        bool isbitset = (totalbits & mask) > 0;

                        if (wasbitset && (isbitset != wasbitset))
                        {
                            highlimit = j;
                        }
                        mask <<= 1;
                        wasbitset = isbitset;
                    }

                    if (highlimit < 0)
                    {
                        highlimit = 0;
                    }

                    mask = 0x01000;
                    mask >>= 1;

                    // The downward scan from bit 11 keeps wasbitset from the first loop (bit 23, a
                    // copy of the set bit 11). It records k wherever bit k is set and bit k-1 is
                    // clear; for 0xC03, k = 10, the 0-based start of the run.
                    for (var k = 12; k > 0; k--)
                    {
                        bool isbitset = (totalbits & mask) > 0;

                        if (wasbitset && (isbitset != wasbitset))
                        {
                            lowlimit = k;
                        }

                        mask >>= 1;
                        wasbitset = isbitset;
                    }
                }
                else
                {
                    bool wasbitset = false;
                    int mask = 0x01;

                    for (var i = 0; i < 12; i++)
                    {
                        bool isbitset = (totalbits & mask) > 0;

                        // In the non-wrapping case, highlimit takes the 0-based index of the first
                        // set bit. lowlimit takes the index of each later set-to-clear edge, which
                        // equals the 1-based last slot of that run.
                        if (highlimit < 0)  // Looking for upper limit of first summer
                        {
                            if (isbitset && (isbitset != wasbitset))
                            {
                                highlimit = i;
                            }
                        }
                        else  // Looking for lower limit of first winter
                        {
                            if (wasbitset && (isbitset != wasbitset))
                            {
                                lowlimit = i;
                            }
                        }

                        mask <<= 1;
                        wasbitset = isbitset;
                    }
                }

                // Only the wrapping branch gives values above 12, and swapping turns them into
                // start and end: 14 % 12 = 2 becomes the end and 10 the start.
                if (highlimit > 12)
                {
                    int tmphighlimit = highlimit % 12;
                    highlimit = lowlimit;
                    lowlimit = tmphighlimit;
                }

                // A run that reaches slot 12 without wrapping has no clear edge after it, so the
                // end becomes 12; for example, 0xE00 (slots 10-12) codes as 1012.
                if (lowlimit <= 0)
                {
                    lowlimit = 12;
                }

                // Converts the 0-based start to a 1-based slot, so 0xC03 ends as 11 * 100 + 2 =
                // 1102, 0x1F8 as 409 and 0xFFF as 112.
                if (highlimit >= 0)
                {
                    highlimit = highlimit + 1;
                }

                encodedslotvalues = (highlimit * 100) + lowlimit;
            }
            return encodedslotvalues;
        }

        public static int CodedIntToBits(int coded_)
        {
            int encodedslotvalues;

            // Decoding takes two decimal digits each for start and end, and both are clamped to 12
            // below.
            int hl = (coded_ / 100) % 100;
            int ll = (coded_ % 100);

            // Zero codes no slots and maps to an empty mask, matching BitsToCodedInt(0).
            if (coded_ == 0)
            {
                encodedslotvalues = 0;
            }
            else
            {
                if (hl > 12)
                {
                    hl = 12;
                }
                if (ll > 12)
                {
                    ll = 12;
                }

                // A start after the end marks a wrap, so the end is shifted by 12; 1102 then
                // covers slots 11 to 14.
                if (hl > ll)
                {
                    ll = ll + 12;
                }

                int mask = 0x01;
                encodedslotvalues = 0x00;

                for (var j = 0; j < 24; j++)
                {
                    if ((j + 1) >= hl && (j + 1) <= ll)
                    {
                        encodedslotvalues = (encodedslotvalues | mask);
                    }

                    mask <<= 1;

                    // Resetting the mask after bit 11 folds slots 13-24 back onto bits 0-11, so
                    // 1102 yields bits 10, 11, 0 and 1, which is 0xC03.
                    if (mask > 0xfff)
                    {
                        mask = 0x01;
                    }
                }
            }

            return encodedslotvalues;
        }

        public override void CreateChildren(DataItemDependencies dependencies_)
        {
            ClearChildren();

            int testBit = 0x01;
            // Every index from 0 to 11 has a case, so each low bit of ItemValue gets a child; bits
            // above 11 are ignored.
            for (int i = 0; i < BIT_COUNT; ++i)
            {
                DataItemBitEnum item = null;
                bool vSet = (ItemValue & testBit) > 0;

                switch (i)
                {
                    case 0x00: // b0
                        item = new DataItemBitSummerWinter01(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x01: // b1
                        item = new DataItemBitSummerWinter02(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x02: // b2
                        item = new DataItemBitSummerWinter03(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x03: // b3
                        item = new DataItemBitSummerWinter04(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x04: // b4
                        item = new DataItemBitSummerWinter05(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x05: // b5
                        item = new DataItemBitSummerWinter06(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x06: // b6
                        item = new DataItemBitSummerWinter07(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x07: // b7
                        item = new DataItemBitSummerWinter08(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x08: // b8
                        item = new DataItemBitSummerWinter09(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x09: // b9
                        item = new DataItemBitSummerWinter10(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x0a: // b10
                        item = new DataItemBitSummerWinter11(ItemCollection, i, vSet, Valid, Category);
                        break;

                    case 0x0b: // b11
                        item = new DataItemBitSummerWinter12(ItemCollection, i, vSet, Valid, Category);
                        break;
                }

                if (item != null)
                {
                    Add(item);
                }

                testBit <<= 1;
            }
        }

        public override void CreateValue()
        {
            CreateCommonValue();
        }
    }
}
