/*
 * Describes a progress display for device operations. Initialize sets a title and a maximum step
 * count, PerformStep advances the display with or without a subtitle, and Clear resets it.
 */
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Devices.Container.Interfaces
{
    public interface IDeviceProgressViewer : IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        void Initialize(string title_, int maximum_);
        void PerformStep();
        void PerformStep(string subtitle_);

        void Clear();
    }
}
