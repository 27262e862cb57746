namespace Taldetec.Plugins.Device.caloric
{
	using Plugins.Device.caloric.WriteConvertors;

	public abstract partial class DeviceCaloricInteraction
	{
		#region Methods

		/// <summary>
		/// The convertor a write initialised by InitializeWrite works with; the write actions
		/// build their own, the others have none.
		/// </summary>
		protected virtual DataConvertorCaloricWriteBase GenerateData()
		{
			return null;
		}

		#endregion Methods
	}
}
