namespace Taldetec.Api.WinApi {
  using System;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  /// <summary>
  /// The user32 calls of the program. They reach user32 only where Windows is; elsewhere (Mono)
  /// each call does nothing and returns a zero handle or false, which the callers take as "no
  /// system menu" or "nothing done".
  /// </summary>
  public static class User32 {
    #region types
    /// <summary>
    /// Flags of EnableMenuItem. MF_BYCOMMAND and MF_ENABLED are zero.
    /// </summary>
    [Flags]
    public enum MenuFlag : uint {
      None = 0x0000,
      ByCommand = 0x0000,
      Enabled = 0x0000,
      MF_GRAYED = 0x0001,
      Grayed = MF_GRAYED,
      GrayedOut = MF_GRAYED,
    }

    /// <summary>
    /// The two states of a system menu entry, as EnableMenuItem flags.
    /// </summary>
    public enum MenuOption : uint {
      SC_ENABLE = (uint)MenuFlag.Enabled,
      SC_GRAY = (uint)MenuFlag.MF_GRAYED,
    }

    /// <summary>
    /// System menu commands (WM_SYSCOMMAND).
    /// </summary>
    public enum WmSysCommand : uint {
      SC_CLOSE = 0xF060,
      Close = SC_CLOSE,
    }

    /// <summary>
    /// Standard cursors of LoadCursor (IDC_*).
    /// </summary>
    public enum ECursorShape {
      IDC_HAND = 32649,
    }

    /// <summary>
    /// Header control item (HDITEM) for HDM_GETITEM / HDM_SETITEM.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct HDITEM {
      [Flags]
      public enum Mask : uint {
        Format = 0x0004,
      }

      [Flags]
      public enum Format : int {
        SortDown = 0x0200,
        SortUp = 0x0400,
      }

      public Mask mask;
      public int cxy;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string pszText;
      public IntPtr hbm;
      public int cchTextMax;
      public Format fmt;
      public IntPtr lParam;
      public int iImage;
      public int iOrder;
      public uint type;
      public IntPtr pvFilter;
      public uint state;
    }
    #endregion types

    #region methods
    private static bool IsWindows {
      get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
    }

    public static IntPtr GetSystemMenu(IntPtr hWnd_, bool revert_) {
      return IsWindows ? NativeMethods.GetSystemMenu(hWnd_, revert_) : IntPtr.Zero;
    }

    /// <summary>
    /// Returns the previous state of the entry, or -1 when the entry does not exist (or off
    /// Windows).
    /// </summary>
    public static int EnableMenuItem(IntPtr hMenu_, WmSysCommand item_, MenuFlag flags_) {
      return IsWindows ? NativeMethods.EnableMenuItem(hMenu_, (uint)item_, (uint)flags_) : -1;
    }

    public static bool DrawMenuBar(IntPtr hWnd_) {
      return IsWindows && NativeMethods.DrawMenuBar(hWnd_);
    }

    /// <summary>
    /// The system's cursor of the given shape; off Windows the matching Windows Forms cursor.
    /// </summary>
    public static Cursor LoadCursor(ECursorShape shape_) {
      if (IsWindows) {
        IntPtr handle = NativeMethods.LoadCursor(IntPtr.Zero, (int)shape_);
        if (handle != IntPtr.Zero) {
          return new Cursor(handle);
        }
      }
      return Cursors.Hand;
    }

    public static IntPtr SendMessage(IntPtr hWnd_, int msg_, IntPtr wParam_, IntPtr lParam_) {
      return IsWindows ? NativeMethods.SendMessage(hWnd_, msg_, wParam_, lParam_) : IntPtr.Zero;
    }

    public static IntPtr SendMessage(IntPtr hWnd_, int msg_, IntPtr wParam_, ref HDITEM lParam_) {
      return IsWindows ? NativeMethods.SendMessage(hWnd_, msg_, wParam_, ref lParam_) : IntPtr.Zero;
    }
    #endregion methods

    private static class NativeMethods {
      [DllImport("user32.dll")]
      internal static extern IntPtr GetSystemMenu(IntPtr hWnd_, bool bRevert_);

      [DllImport("user32.dll")]
      internal static extern int EnableMenuItem(IntPtr hMenu_, uint uIDEnableItem_, uint uEnable_);

      [DllImport("user32.dll")]
      [return: MarshalAs(UnmanagedType.Bool)]
      internal static extern bool DrawMenuBar(IntPtr hWnd_);

      [DllImport("user32.dll")]
      internal static extern IntPtr LoadCursor(IntPtr hInstance_, int lpCursorName_);

      [DllImport("user32.dll", CharSet = CharSet.Auto)]
      internal static extern IntPtr SendMessage(IntPtr hWnd_, int msg_, IntPtr wParam_, IntPtr lParam_);

      [DllImport("user32.dll", CharSet = CharSet.Auto)]
      internal static extern IntPtr SendMessage(IntPtr hWnd_, int msg_, IntPtr wParam_, ref HDITEM lParam_);
    }
  }
}
