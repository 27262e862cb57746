/*
 * Supplies a navigation label. Text calls MultiLangBase<ml>.ml_string with a number and "Support
 * data" on every read, with no caching.
 */
using System;

using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes
{


	public sealed class NavigationSupportValuesProviderNode : IPropertyText
	{

		#region public members
		public String Text
		{
			get { return MultiLangBase<ml>.ml_string(1191, "Support data"); }
		}
		#endregion
		
	}
}
