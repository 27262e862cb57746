namespace Taldetec.Presentation.Devices.Pattern.Model {
	/// <summary>
	/// None is the default; Failed and Error are kept as separate outcomes.
	/// </summary>
	public enum BaseInteractionExit { None, Success, Failed, Error}
}
