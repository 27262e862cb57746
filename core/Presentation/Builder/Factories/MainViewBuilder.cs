/*
 * Builds the main view for UiFactory.CreateMainView.
 */
using Taldetec.Presentation.Builder.Interfaces;

namespace Taldetec.Presentation.Builder.Factories
{
    internal class MainViewBuilder : UiFactory
    {
        /// <summary>
        /// Passes null, so the inherited Data property returns null for this builder.
        /// </summary>
        internal MainViewBuilder():base(null){}
        public override void ShowView()
        {
        }
    }
}
