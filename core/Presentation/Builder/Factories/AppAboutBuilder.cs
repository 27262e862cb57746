/*
 * Builds the about view; UiFactory.CreateAppAbout constructs it and the base class keeps the
 * runtime data.
 */
using Taldetec.Presentation.Builder.Interfaces;
using Taldetec.Presentation.Data.Interfaces;

namespace Taldetec.Presentation.Builder.Factories
{
    internal class AppAboutBuilder : UiFactory
    {
        internal AppAboutBuilder(IFactoryData runtimeData) : base(runtimeData) {}
        public override void ShowView()
        {
        }
    }
}
