/*
 * Supplies a navigation label. Text calls MultiLangBase<ml>.ml_string with a number and "General"
 * on every read, with no caching.
 */
using System;

using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes
{


	public sealed class NavigationGeneralProviderNode : IPropertyText
	{

		#region public members
		public String Text
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(44, "General"); }
		}
		#endregion
		
	}
}
