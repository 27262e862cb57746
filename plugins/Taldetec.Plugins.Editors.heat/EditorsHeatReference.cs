/*
 * Declares an empty public class and a member-less language class whose inherited ml_string lookup
 * supplies translated labels to these editors, such as the PIN label.
 */
#region ***** Using *****
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Exceptions;
using Taldetec.Api.MultiLang;
#endregion

namespace Taldetec.Plugins.Editors.heat
{
	public class EditorsHeatReference
	{
		public EditorsHeatReference()
		{
		}
	}

	internal class HeatEditorsLanguage : MultiLangBase<HeatEditorsLanguage>
	{
	}
}
