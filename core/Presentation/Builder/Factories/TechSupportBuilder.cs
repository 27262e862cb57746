/*
 * Builds the tech support view; UiFactory.CreateTechSupport constructs it and the base class keeps
 * the runtime data.
 */
using Taldetec.Presentation.Builder.Interfaces;
using Taldetec.Presentation.Data.Interfaces;

namespace Taldetec.Presentation.Builder.Factories
{
    internal class TechSupportBuilder : UiFactory
    {
        internal TechSupportBuilder(IFactoryData runtimeData) : base(runtimeData) {}
        public override void ShowView()
        {
        }
    }
}
