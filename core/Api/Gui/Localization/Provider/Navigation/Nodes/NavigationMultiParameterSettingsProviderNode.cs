/*
 * Supplies a navigation label. Each read of Text calls MultiLangBase<ml>.ml_string with a number
 * and "Multi parameter settings", with no caching.
 */
using System;

using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes
{


	public sealed class NavigationMultiParameterSettingsProviderNode : IPropertyText
	{

		#region public members
		public String Text
		{
			get { return MultiLangBase<ml>.ml_string(1221, "Multi parameter settings"); }
		}
		#endregion
		
	}
}
