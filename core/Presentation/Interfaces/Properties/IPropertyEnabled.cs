namespace Taldetec.Presentation.Interfaces.Properties
{   public interface IPropertyEnabled
    {   // Get/set the status if the control can be used or not.
        /// <summary>
        /// Disabled controls ignore user input.
        /// </summary>
        bool Enabled { get; set; }
    }
}
