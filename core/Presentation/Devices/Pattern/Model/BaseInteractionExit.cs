namespace Taldetec.Presentation.Devices.Pattern.Model {
	public enum BaseInteractionExit { None, Success, Failed, Error,
		// names the heat mask (041) uses for the same exits
		Undefined = None, Ok = Success, Failure = Failed }
}
