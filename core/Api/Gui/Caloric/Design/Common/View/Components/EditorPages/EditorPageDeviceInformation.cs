/*
 * Builds the device information page as a sixteen-row table of label editors for settings such as
 * sensor data, factors, summer month and open dates. InitInstance, called from the constructor,
 * creates the navigation button and places one editor per row. It then throws if the rows used
 * differ from the declared count. PostCreateControls must run later to build each editor's
 * controls and fill in titles from the localization node.
 */
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages
{
   public sealed class EditorPageDeviceInformation : EditorPageBase, IEditorPageDeviceInformation
   {
      public ILabelEditor MeasureAlgorithm { get { return _measureAlgorithm; } }
      public ILabelEditor SensorType { get { return _sensorType; } }
      public ILabelEditor SensorCategory { get { return _sensorCategory; } }
      public ILabelEditor KLevel { get { return _kLevel; } }
      public ILabelEditor Kchf { get { return _kchf; } }
      public ILabelEditor Kc2F { get { return _kc2F; } }
      public ILabelEditor Kq { get { return _kq; } }
      public ILabelEditor SummerMonth { get { return _summerMonth; } }
      public ILabelEditor WheelCounterBehavior { get { return _wheelCounterBehavior; } }
      public ILabelEditor SuppressBatteryWarning { get { return _suppressBatteryWarning; } }
      public ILabelEditor ShowPlainText { get { return _showPlainText; } }
      public ILabelEditor SuppressValueDuringError { get { return _suppressValueDuringError; } }
      public ILabelEditor OpenDate1 { get { return _openDate1; } }
      public ILabelEditor OpenDate2 { get { return _openDate2; } }
      public ILabelEditor OpenDate3 { get { return _openDate3; } }
      public ILabelEditor DeviceName { get { return _deviceName; } }

      public EditorPageDeviceInformation(IOemDesign oemDesign_)
         : base(oemDesign_)
      {
         // Field initializers have already run, so _mlaNode is ready when InitInstance reads it.
         InitInstance();
      }

      void InitInstance()
      {
         // The help identifier passed here is 20000 + 4 = 20004, from the two properties at the
         // end of the class.
         _navigationButton = new NavigationButtonDeviceInformation(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
         {
            Editor = this,
            Text = _mlaNode.Button.Text
         };

         // Declares how many editors the loop below must place; the check after the last editor
         // compares the final row against it.
         const short rowCount = 16;
         CreateTable( rowCount );
         Controls.Add( Table );
         int row = 0;
         // Pre-increment starts at row 1, so the editors take rows 1 through 16 and row 0 gets
         // none.
         _measureAlgorithm   = new LabelEditor( Design, Table, ++row );
         _sensorType         = new LabelEditor( Design, Table, ++row );
         _sensorCategory     = new LabelEditor( Design, Table, ++row );
         _kLevel             = new LabelEditor( Design, Table, ++row );
         _kchf               = new LabelEditor( Design, Table, ++row );
         _kc2F               = new LabelEditor( Design, Table, ++row );
         _kq                 = new LabelEditor( Design, Table, ++row );
         _summerMonth        = new LabelEditor( Design, Table, ++row );
         _wheelCounterBehavior      = new LabelEditor( Design, Table, ++row );
         _suppressBatteryWarning    = new LabelEditor( Design, Table, ++row );
         _showPlainText             = new LabelEditor( Design, Table, ++row );
         _suppressValueDuringError  = new LabelEditor( Design, Table, ++row );
         _openDate1          = new LabelEditor( Design, Table, ++row );
         _openDate2          = new LabelEditor( Design, Table, ++row );
         _openDate3          = new LabelEditor( Design, Table, ++row );
         _deviceName         = new LabelEditor( Design, Table, ++row );

         // Guards the count. Adding a seventeenth editor without raising rowCount throws
         // AggregateException with "Row count 17 != 16".
         if ( row != rowCount )
            throw new System.AggregateException( string.Format( "Row count {0} != {1}", row, rowCount ) );
      }

      LabelEditor _measureAlgorithm;
      LabelEditor _sensorType;
      LabelEditor _sensorCategory;
      LabelEditor _kLevel;
      LabelEditor _kchf;
      LabelEditor _kc2F;
      LabelEditor _kq;
      LabelEditor _summerMonth;
      LabelEditor _wheelCounterBehavior;
      LabelEditor _suppressBatteryWarning;
      LabelEditor _showPlainText;
      LabelEditor _suppressValueDuringError;
      LabelEditor _openDate1;
      LabelEditor _openDate2;
      LabelEditor _openDate3;
      LabelEditor _deviceName;

      /// <summary>
      /// Localization node that supplies the button text and row titles, read both in InitInstance
      /// and in PostCreateControls.
      /// </summary>
      readonly ISummaryEditorPageDeviceInformationProviderNode _mlaNode = new SummaryEditorPageDeviceInformationProviderNode();

      /// <summary>
      /// Runs the base first, creates all sixteen editors' controls between SuspendLayout and
      /// ResumeLayout, and assigns titles only afterwards.
      /// </summary>
      public override void PostCreateControls(object sender_, System.EventArgs evArgs_)
      {
         base.PostCreateControls(sender_, evArgs_);
         SuspendLayout();
         _measureAlgorithm .CreateControls(sender_, evArgs_);
         _sensorType       .CreateControls(sender_, evArgs_);
         _sensorCategory   .CreateControls(sender_, evArgs_);
         _kLevel           .CreateControls(sender_, evArgs_);
         _kchf             .CreateControls(sender_, evArgs_);
         _kc2F             .CreateControls(sender_, evArgs_);
         _kq               .CreateControls(sender_, evArgs_);
         _summerMonth      .CreateControls(sender_, evArgs_);
         _wheelCounterBehavior      .CreateControls(sender_, evArgs_);
         _suppressBatteryWarning    .CreateControls(sender_, evArgs_);
         _showPlainText             .CreateControls(sender_, evArgs_);
         _suppressValueDuringError  .CreateControls(sender_, evArgs_);
         _openDate1        .CreateControls(sender_, evArgs_);
         _openDate2        .CreateControls(sender_, evArgs_);
         _openDate3        .CreateControls(sender_, evArgs_);
         _deviceName       .CreateControls(sender_, evArgs_);

         MeasureAlgorithm.Title.Text      = _mlaNode.MeasureAlgorithm.Text;
         SensorType.Title.Text            = _mlaNode.SensorType.Text;
         SensorCategory.Title.Text        = _mlaNode.SensorCategory.Text;
         // KLevel's title comes from the node's KFactor entry; the other titles use entries of the
         // same name as their row.
         KLevel.Title.Text                = _mlaNode.KFactor.Text;
         Kchf.Title.Text                  = _mlaNode.Kchf.Text;
         Kc2F.Title.Text                  = _mlaNode.Kc2F.Text;
         Kq.Title.Text                    = _mlaNode.Kq.Text;
         SummerMonth.Title.Text           = _mlaNode.SummerMonth.Text;
         WheelCounterBehavior.Title.Text  = _mlaNode.WheelCounterBehavior.Text;
         SuppressBatteryWarning.Title.Text= _mlaNode.SuppressBatteryWarning.Text;
         ShowPlainText.Title.Text         = _mlaNode.ShowPlainText.Text;
         SuppressValueDuringError.Title.Text = _mlaNode.SuppressValueDuringError.Text;
         OpenDate1.Title.Text             = _mlaNode.OpenDate1.Text;
         OpenDate2.Title.Text             = _mlaNode.OpenDate2.Text;
         OpenDate3.Title.Text             = _mlaNode.OpenDate3.Text;
         DeviceName.Title.Text            = _mlaNode.DeviceName.Text;
         ResumeLayout();
      }

      public override void Activate()
      {
         // Activating the page simulates a click on its navigation button, so that click's
         // handling also runs here.
         _navigationButton.PerformClick();
      }

      public int   HelpPageRangeNumber    { get { return 20000; } }
      public int   HelpPageSpecificNumber { get { return 4; } }
   }
}
