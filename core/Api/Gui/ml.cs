/*
 * Gives a self-typed multi-language base class its empty constructors.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui {
	public partial class ml : MultiLangBase<ml> {
		#region Constructor
		static ml()	{
		}

		public	ml	() {
		}  
		#endregion
    }
}
