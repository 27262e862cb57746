namespace Taldetec.Presentation.Common.Interfaces
{
    /// <summary>
    /// Containers are told before and after they create their sub controls.
    /// </summary>
    public interface IContainer
    {
        /// <summary>
        /// The container is just about to create its sub controls...
        /// </summary>
        void PreCreateControls();

        /// <summary>
        /// The container has created its sub controls...
        /// </summary>
        void PostCreateControls();
    }
}
