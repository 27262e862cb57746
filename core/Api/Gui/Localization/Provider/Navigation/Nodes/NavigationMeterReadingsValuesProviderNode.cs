/*
 * Supplies a navigation label. Each read of Text calls MultiLangBase<ml>.ml_string with a number
 * and "Meter readings", and nothing is cached.
 */
using System;

using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.Navigation.Nodes
{


	public sealed class NavigationMeterReadingsValuesProviderNode : IPropertyText
	{

		#region public members
		public String Text
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(42, "Meter readings"); }
		}
		#endregion
		
	}
}
