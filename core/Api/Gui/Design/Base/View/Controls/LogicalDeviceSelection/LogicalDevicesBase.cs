/*
 * Wraps a drop-down list of logical devices inside a panel that the constructor docks to the
 * right. SetDevices and ResetSelectedDevice change the list from code with the change events
 * silenced. A change made by the user, or through the Text setter, goes through
 * OnSelectedIndexChanged, which raises SelectedDeviceChanging, restores the previous index if a
 * handler cancels, and otherwise records the new index and raises SelectedDeviceChanged. The
 * appearance properties forward to the panel, not to the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Common;
using Taldetec.Api.Gui.Design.Base.Common.Interfaces;

namespace Taldetec.Api.Gui.Design.Base.View.Controls.LogicalDeviceSelection
{
   /// <summary>
   /// Selection of the logical device (channel) of a meter: a drop-down list on the given panel.
   /// A change is announced by SelectedDeviceChanging, which may cancel it, and then by
   /// SelectedDeviceChanged.
   /// </summary>
   public abstract class LogicalDevicesBase : ILogicalDevices
   {
      #region fields

      /// <summary>
      /// The DropDownList style means only the listed items can be chosen; free text cannot be
      /// typed.
      /// </summary>
      private readonly ComboBox _deviceList;
      /// <summary>
      /// Holds the index accepted by the last uncancelled change; -1 means none. A cancelled change
      /// returns the list to this index.
      /// </summary>
      private int _lastIndex = -1;
      /// <summary>
      /// Set around changes made by the code itself, so that OnSelectedIndexChanged ignores them.
      /// </summary>
      private bool _isResetting;

      #endregion

      #region properties

      /// <summary>
      /// The panel that holds the selection; the view adds it to its header.
      /// </summary>
      public Container.PanelBase.PanelBase PanelControl { get; private set; }

      public string Text
      {
         get { return _deviceList.Text; }
         set
         {
            // Null is looked up as an empty string, and text with no exact match leaves the
            // selection unchanged. A match sets SelectedIndex, which raises the change events and
            // can be cancelled.
            int index = _deviceList.FindStringExact( value ?? string.Empty );
            if ( index >= 0 )
            {
               _deviceList.SelectedIndex = index;
            }
         }
      }

      public Color BackColor
      {
         get { return PanelControl.BackColor; }
         set { PanelControl.BackColor = value; }
      }

      public Color ForeColor
      {
         get { return PanelControl.ForeColor; }
         set { PanelControl.ForeColor = value; }
      }

      public Font Font
      {
         get { return PanelControl.Font; }
         set { PanelControl.Font = value; }
      }

      public bool Visible
      {
         get { return PanelControl.Visible; }
         set { PanelControl.Visible = value; }
      }

      public bool Enabled
      {
         get { return PanelControl.Enabled; }
         set { PanelControl.Enabled = value; }
      }

      /// <summary>
      /// Index of the selected logical device; -1 when none is selected.
      /// </summary>
      public int SelectedChannelIndex
      {
         get { return _deviceList.SelectedIndex; }
      }

      public string SelectedChannelName
      {
         // Returns an empty string when nothing is selected, instead of converting a null item.
         get { return _deviceList.SelectedIndex >= 0 ? Convert.ToString( _deviceList.SelectedItem ) : string.Empty; }
      }

      #endregion

      #region events

      public event EventHandler< SelectedDeviceChangingEventArgs > SelectedDeviceChanging;
      public event EventHandler< SelectedDeviceChangedEventArgs > SelectedDeviceChanged;

      #endregion

      #region methods

      /// <summary>
      /// Throws on a null panel, because every appearance property forwards to it.
      /// </summary>
      protected LogicalDevicesBase( Container.PanelBase.PanelBase panel_ )
      {
         if ( panel_ == null )
         {
            throw new ArgumentNullException( "panel_" );
         }
         PanelControl = panel_;
         PanelControl.Dock = DockStyle.Right;
         PanelControl.Padding = new Padding( 3 );

         _deviceList = new ComboBox();
         _deviceList.DropDownStyle = ComboBoxStyle.DropDownList;
         _deviceList.Dock = DockStyle.Fill;
         _deviceList.SelectedIndexChanged += OnSelectedIndexChanged;
         PanelControl.Controls.Add( _deviceList );
      }

      public void SetDevices( object[] devices_ )
      {
         _isResetting = true;
         _deviceList.BeginUpdate();
         // Clearing the list drops the selection to -1 without raising events, and AddRange
         // selects nothing, so the list stays unselected until the user picks an item or
         // ResetSelectedDevice runs.
         _deviceList.Items.Clear();
         if ( devices_ != null )
         {
            _deviceList.Items.AddRange( devices_ );
         }
         _deviceList.EndUpdate();
         // The old index is no longer meaningful for the new items.
         _lastIndex = -1;
         _isResetting = false;
      }

      public int DeviceCount()
      {
         return _deviceList.Items.Count;
      }

      /// <summary>
      /// Selects the first device again without announcing the change.
      /// </summary>
      public void ResetSelectedDevice()
      {
         _isResetting = true;
         // An empty list gives -1; any other list selects the first item, with no Changing or
         // Changed event.
         _deviceList.SelectedIndex = _deviceList.Items.Count > 0 ? 0 : -1;
         _lastIndex = _deviceList.SelectedIndex;
         _isResetting = false;
      }

      private void OnSelectedIndexChanged( object sender_, EventArgs evArgs_ )
      {
         if ( _isResetting )
         {
            return;
         }

         int index = _deviceList.SelectedIndex;
         // This catches a SelectedIndexChanged that ends on the index already accepted, such as a
         // re-selection of the current item, and raises nothing.
         if ( index == _lastIndex )
         {
            return;
         }

         string name = index >= 0 ? Convert.ToString( _deviceList.Items[ index ] ) : string.Empty;
         // The previous index is checked against the current item count before it is used; an
         // out-of-range value gives an empty name.
         string lastName = _lastIndex >= 0 && _lastIndex < _deviceList.Items.Count ? Convert.ToString( _deviceList.Items[ _lastIndex ] ) : string.Empty;

         // Example: with 3 devices, current index 0 and a pick of index 2, the handlers receive
         // count 3, new index 2 and its name, and old index 0 and its name.
         var changingArgs = new SelectedDeviceChangingEventArgs( _deviceList.Items.Count, index, name, _lastIndex, lastName );
         var changingHandler = SelectedDeviceChanging;
         if ( changingHandler != null )
         {
            changingHandler( this, changingArgs );
         }

         if ( changingArgs.CancelChanging )
         {
            _isResetting = true;
            // The previous index is restored silently, so a cancel raises neither event a second
            // time. If no device had been accepted yet, _lastIndex is -1 and the selection is
            // cleared.
            _deviceList.SelectedIndex = _lastIndex;
            _isResetting = false;
            return;
         }

         // The old index is saved before _lastIndex moves on, so the Changed arguments report the
         // same pair that Changing reported.
         int lastIndex = _lastIndex;
         _lastIndex = index;

         var changedHandler = SelectedDeviceChanged;
         if ( changedHandler != null )
         {
            changedHandler( this, new SelectedDeviceChangedEventArgs( _deviceList.Items.Count, index, name, lastIndex, lastName ) );
         }
      }

      #endregion
   }
}
