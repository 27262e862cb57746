namespace Taldetec.Api.Common.Attributes
{
    using System;

    /// <summary>
    /// Marks the class of a plugin assembly that is the plugin (device creator or export format)
    /// and gives the plugin's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class PluginAttribute : Attribute
    {
        public PluginAttribute(string name_)
        {
            Name = name_;
        }

        public string Name { get; private set; }
    }
}
