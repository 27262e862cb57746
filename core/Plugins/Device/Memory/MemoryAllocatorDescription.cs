/*
 * Describes one piece of device memory by name. It can use a start address and byte length, a data
 * field id and type, or both. Each constructor sets only its own group of values and leaves the
 * others at zero or the enum's default value. Every property except Name can be changed later.
 * ToString prints all five values on one line.
 */
using Taldetec.Api.Mbus;

namespace Taldetec.Plugins.Device.Memory
{
    // -------------------------------------------------------------------------------

    public class MemoryAllocatorDescription {

        // ---------------------------------------------------------------------------

        #region Public Properties
        public string Name { get; private set; }
        public int StartAddress { get; set; }
        /// <summary>
        /// As a byte, Length can only hold 0 to 255.
        /// </summary>
        public byte Length { get; set; }
        public int DataFieldId { get; set; }
        public EDataFieldType DataFieldType { get; set; }
        #endregion

        #region Constructors
        /// <param name="startAddress_"> Start address of the paskets.</param>
        /// <param name="length_">Length of the paskets</param>
        public MemoryAllocatorDescription(string name_, int startAddress_, byte length_) {
            Name = name_;
            StartAddress = startAddress_;
            Length = length_;
        }
        public MemoryAllocatorDescription(string name_, int dataFieldId_, EDataFieldType dataFieldType_) {
            Name = name_;
            DataFieldId = dataFieldId_;
            DataFieldType = dataFieldType_;
        }
        public MemoryAllocatorDescription(string name_, int startAddress_, byte length_, int dataFieldId_, EDataFieldType dataFieldType_) {
            Name = name_;
            StartAddress = startAddress_;
            Length = length_;
            DataFieldId = dataFieldId_;
            DataFieldType = dataFieldType_;
        }
        #endregion

        // ---------------------------------------------------------------------------

        // Use '{0:X}' as format to lay out a byte/integer value as hex number
        public override string ToString() {
            // Example: name Pkt, start 16, length 4 and field id 255 give "Pkt, [16-4],
            // field=0xFF, …". The bracket pair shows start and length in decimal, not an end
            // address. The enum is printed in hex, padded to the width of its underlying type.
            string result = string.Format("{0}, [{1}-{2}], field=0x{3:X}, type=0x{4:X}"
                , Name
                , StartAddress
                , Length
                , DataFieldId
                , DataFieldType
                );
            return result;
        }

        // ---------------------------------------------------------------------------
    }

    // -------------------------------------------------------------------------------
}
