/*
 * Describes named address blocks and the naming rules for them. A ReadDescription checks at
 * construction that its address range is non-empty and no wider than MaxLen. It reports whether
 * its name is a valid Ram or Rom block name through the static validators of
 * ReadDescriptionCollection. Derived collections fill their list in InitItems and can draw
 * sequential names from per-instance counters.
 */
using Taldetec.Api.Data.DataItems;
using System;
using System.Collections.Generic;

namespace Taldetec.Plugins.Device
{
  public sealed class ReadDescription
  {
    private const ushort MaxLen = 0xF7;

    public ReadDescription(string name_, ushort startAddress_, ushort endAddress_)
    {
      if (string.IsNullOrWhiteSpace(name_))
      {
        throw new ArgumentNullException(nameof(name_));
      }

      if (endAddress_ == 0)
      {
        throw new ArgumentNullException(nameof(endAddress_), "Address must not be 0!");
      }

      // Together with the zero check this requires start < end, so start 0x10 with end 0x10 fails.
      if (endAddress_ <= startAddress_)
      {
        throw new ArgumentOutOfRangeException(nameof(endAddress_), "end address <= start address!");
      }

      // The span is end minus start, so start 0x0000 with end 0x00F7 is accepted at exactly MaxLen
      // while end 0x00F8 is rejected.
      if ((endAddress_ - startAddress_) > MaxLen)
      {
        string strEx = string.Format("max. allowed len {0} exceeded!", MaxLen);
        throw new ArgumentOutOfRangeException(nameof(endAddress_), strEx);
      }

      // The name is trimmed only after validation, so the Ram/Rom checks see it without
      // surrounding whitespace.
      Name = name_.Trim();
      StartAddress = startAddress_;
      EndAddress = endAddress_;
    }

    /// <summary>
    /// | Full-name |
    ///     --------
    /// |RamXX| or
    ///     --------
    ///     --------
    /// |RomXX|
    ///     --------
    /// </summary>
    public string Name { get; }
    /// <summary>
    /// --------
    /// |RamXX| or
    /// --------
    /// --------
    /// |RomXX|
    /// --------
    /// </summary>
    public bool HasValidName { get => ReadDescriptionCollection.IsValidName(Name); }

    public bool IsRamBlock { get => ReadDescriptionCollection.IsValidRamName(Name); }
    public bool IsRomBlock { get => ReadDescriptionCollection.IsValidRomName(Name); }

    public ushort StartAddress { get; }
    public ushort EndAddress { get; }

    private string DebuggerString()
    {
      // The length is printed twice, in hex and in decimal, from the same argument index 3.
      string strDebug = string.Format("{0}:0x{1:X4}-0x{2:X4} (0x{3:X2}={3})", Name, StartAddress, EndAddress, EndAddress - StartAddress);
      return strDebug;
    }
    public override string ToString()
    {
      return DebuggerString();
    }

    /// <summary>
    /// --------
    /// |RamXX| or
    /// --------
    /// --------
    /// |RomXX|
    /// --------
    /// </summary>
    public static bool IsNameValid(ReadDescription readDescription_)
    {
      if (readDescription_ == null)
      {
        return false;
      }

      return readDescription_.HasValidName;
    }
  }

  public abstract class ReadDescriptionCollection
  {
    public static readonly string CsRam = "Ram";
    public static readonly string CsRom = "Rom";

    protected abstract void InitItems(IList<ReadDescription> list_);
    public IEnumerable<ReadDescription> Items
    {
      get
      {
        foreach (var readDescription in _items)
        {
          yield return readDescription;
        }
      }
    }
    private List<ReadDescription> _items = new List<ReadDescription>();
    private int _ramNum = 0;
    private int _romNum = 0;

    /// <summary>
    /// InitItems is a virtual call made during construction, so an override runs before the derived
    /// constructor body and can rely only on field initializers.
    /// </summary>
    protected ReadDescriptionCollection()
    {
      Init();
    }
    private void Init()
    {
      InitItems(_items);
    }

    /// <summary>
    /// The counter is pre-incremented, so the first call returns Ram01; each instance counts on its
    /// own, and Ram and Rom numbers are independent.
    /// </summary>
    protected string RamName()
    {
      return RamName(++_ramNum);
    }
    private string RamName(int ramNum_)
    {
      // The number is written in decimal with at least two digits, so 10 gives "Ram10", which
      // IsValidName accepts.
      return string.Format("{0}{1:D2}", CsRam, ramNum_);
    }
    protected string RomName()
    {
      return RomName(++_romNum);
    }
    private string RomName(int romNum_)
    {
      return string.Format("{0}{1:D2}", CsRom, romNum_);
    }

    public static bool IsValidRamName(string descName_)
    {
      return IsValidName(descName_, prefixRamIsValid_: true, prefixRomIsValid_: false);
    }
    public static bool IsValidRomName(string descName_)
    {
      return IsValidName(descName_, prefixRamIsValid_: false, prefixRomIsValid_: true);
    }
    public static bool IsValidName(string descName_)
    {
      return IsValidName(descName_, prefixRamIsValid_: true, prefixRomIsValid_: true);
    }
    /// <summary>
    /// A name passes only if it starts with an allowed prefix, compared case-sensitively, and the
    /// trimmed rest parses as an integer from 1 to 99. Ram05 and "Ram 7" pass, while Ram00, Ram100,
    /// Ram-3 and a bare Ram fail. Without a matching prefix the remainder stays empty and the name
    /// fails.
    /// </summary>
    private static bool IsValidName(string descName_, bool prefixRamIsValid_, bool prefixRomIsValid_)
    {
      if (string.IsNullOrWhiteSpace(descName_))
      {
        return false;
      }
      string strRamRomNumber = string.Empty;
      if (prefixRamIsValid_ && descName_.StartsWith(CsRam))
      {
        strRamRomNumber = descName_.Substring(CsRam.Length);
      }
      else if (prefixRomIsValid_ && descName_.StartsWith(CsRom))
      {
        strRamRomNumber = descName_.Substring(CsRom.Length);
      }
      strRamRomNumber = strRamRomNumber.Trim();
      if (string.IsNullOrEmpty(strRamRomNumber))
      {
        return false;
      }

      int intRamRomNumber;
      if (!int.TryParse(strRamRomNumber, out intRamRomNumber))
      {
        return false;
      }

      if (intRamRomNumber <= 0 || intRamRomNumber > 99)
      {
        return false;
      }

      return true;
    }
  }
}
