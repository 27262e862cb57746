/*
 * Checks the current-flow data point of the heat mask, a non-public type reached by reflection
 * from the assembly of ICommonLabelEditor. The test builds a CommonLabelEditor and hands it to the
 * data point's non-public constructor. It then sets UdfCollection through reflection. The editor
 * must show the flow with three decimals and a title, and be cleared again when a later read-out
 * lacks the flow item.
 */
namespace Taldetec.Tests.Masks
{
    using System;
    using System.Globalization;
    using System.Threading;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
    using Xunit;

    /// <summary>
    /// A data point of the heat mask shows its data item in its label editor: the current flow
    /// with three decimals under its page title, and the value of the selected channel.
    /// </summary>
    public class HeatDataPointTests
    {
        /// <summary>
        /// Full type name, with namespace, as Assembly.GetType needs it.
        /// </summary>
        private const string CurrentFlowValue = "Taldetec.Presentation.Devices.heat.Pattern.Presenter.Data_Management.Data_Points.Page_Information.CurrentFlowValue";

        private static ICommonLabelEditor NewLabelEditor()
        {
            // The argument true makes GetType throw if the type is missing, so a renamed type
            // fails here and not as a null later.
            Type type = typeof(ICommonLabelEditor).Assembly.GetType("Taldetec.Presentation.Common.Controls.Editors.CommonLabelEditor", true);
            return (ICommonLabelEditor)Activator.CreateInstance(type);
        }

        private static dynamic NewCurrentFlow(ICommonLabelEditor editor_)
        {
            Type type = typeof(ICommonLabelEditor).Assembly.GetType(CurrentFlowValue, true);
            // The constructor is found by its single IBaseLabelEditor parameter among non-public
            // instance constructors, so the editor passed must implement that interface.
            return type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new[] { typeof(IBaseLabelEditor) }, null).Invoke(new object[] { editor_ });
        }

        private static void SetCollection(object dataPoint_, DeviceDataItemsSet data_)
        {
            // Set by reflection because the data point's type is not visible to the test.
            dataPoint_.GetType().GetProperty("UdfCollection").SetValue(dataPoint_, data_);
        }

        [Fact]
        public void TheCurrentFlowIsShownWithThreeDecimals()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Invariant culture makes the decimal separator a point, so 12 comes out as "12.000"
            // whatever the machine's culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                ICommonLabelEditor editor = NewLabelEditor();
                object currentFlow = NewCurrentFlow(editor);

                SetCollection(currentFlow, new MaskTestData().With(EDataItem.heat_aktuellerDurchfluss, 12));

                Assert.StartsWith("12.000", editor.Value);
                Assert.False(string.IsNullOrEmpty(editor.Title.Text));
            }
            finally
            {
                // The old culture is restored in finally so later tests on this thread are not
                // affected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WithoutItsDataItemTheEditorIsCleared()
        {
            ICommonLabelEditor editor = NewLabelEditor();
            object currentFlow = NewCurrentFlow(editor);
            SetCollection(currentFlow, new MaskTestData().With(EDataItem.heat_aktuellerDurchfluss, 12));

            // The second read-out has only the total flow, not the current flow, so the editor
            // must drop the 12 it showed.
            SetCollection(currentFlow, new MaskTestData().With(EDataItem.heat_GesamtFluss, 5));

            Assert.Equal(string.Empty, editor.Value);
        }
    }
}
