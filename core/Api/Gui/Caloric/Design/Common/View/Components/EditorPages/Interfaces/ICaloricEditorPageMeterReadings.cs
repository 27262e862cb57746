/*
 * Extends the meter readings page contract with the previous cut-off date and two groups for the
 * last season's maximum and minimum temperatures. Each group has a heading plus editors for the
 * value, its date, the limit and a counter.
 */
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.Interfaces
{
	public interface ICaloricEditorPageMeterReadings : IEditorPageMeterReadings
	{
		ILabelEditor PreviousCutOffDate { get; }

		/// <summary>
		/// Maximum group: the heading, then the temperature, its date, the upper limit and the
		/// counter.
		/// </summary>
		ILabelEditorHeading MaxTempTitle { get; }
		ILabelEditor LastSaisonMaxTemp { get; }
		ILabelEditor LastSaisonMaxTempDate { get; }
		ILabelEditor MaxTempUpperLimit { get; }
		ILabelEditor LastSaisonMaxTempCounter { get; }
	
		/// <summary>
		/// Minimum group mirrors the maximum group, using a lower limit in place of the upper
		/// limit.
		/// </summary>
		ILabelEditorHeading MinTempTitle { get; }
		ILabelEditor LastSaisonMinTemp { get; }
		ILabelEditor LastSaisonMinTempDate { get; }
		ILabelEditor MinTempLowerLimit { get; }
		ILabelEditor LastSaisonMinTempCounter { get; }
	}
}
