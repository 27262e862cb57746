using System;
using Taldetec.Api.Data;

namespace Taldetec.Api.Plugins
{
	/// <summary>
	/// Base class for plugin settings
	/// </summary>
	[Serializable()]
    public abstract class PluginSettings : DataValueDictionary
	{
	}

}
