/*
 * Holds integer constants that name the texts used by device interaction code, grouped into
 * connection, title and message ids. Callers refer to a text by these names instead of by a bare
 * number. Each id stands for one text, so two constants with the same value would show the same
 * text.
 */
namespace Taldetec.Api.Gui {
	/// <summary>
	/// Text ids of the status, title and error messages of device interactions, by name. Ids that
	/// other texts of the program already use for the same text are taken over; the others are ids
	/// of their own.
	/// </summary>
	public static class mlnr {
		#region connection
		/// <summary>
		/// The connection ids keep the _mlbcl_ prefix, while titles and messages use ml_fonr_ or
		/// ml_g_.
		/// </summary>
		public const int _mlbcl_CANT_CONNECT = 85;
		public const int _mlbcl_CANT_CONNECT_EXTRA = 263;
		#endregion

		#region titles
		/// <summary>
		/// The titles run from 18020 to 18024, except ConfigDevice, which uses the shared id 98.
		/// </summary>
		public const int ml_fonr_ConfigDevice = 98;
		public const int ml_fonr_SetFactoryDefaultInDevice = 18020;
		public const int ml_g_DeviceReadmoutIDeviceTest = 18021;
		public const int ml_g_MultiDeviceCloneTitle = 18022;
		public const int ml_g_ResetErrorFlags = 18023;
		public const int ml_g_SendRadioTelegram = 18024;
		#endregion

		#region messages
		/// <summary>
		/// The messages mix shared low ids (11 to 1272) with ids of their own in the block from
		/// 18030 to 18047.
		/// </summary>
		public const int ml_g_DevDatCmpTime = 11;
		public const int ml_g_UnsupportedDevice = 23;
		public const int ml_g_NoDataToWrite = 24;
		public const int ml_g_DeviceMaskNotMatchingDevice = 25;
		public const int ml_g_NotExpectedAnswer = 26;
		public const int ml_g_UnexpectedError = 27;
		public const int ml_g_ProcessCanceled = 28;
		public const int ml_g_Retry = 29;
		public const int ml_g_MeterReconfigured = 78;
		/// <summary>
		/// Pairs with ml_g_ClearErrorsDone (18030) as the failure and success texts for clearing
		/// errors.
		/// </summary>
		public const int ml_g_ClearErrosFailed = 1168;
		public const int ml_g_ReadParameterFromOtherComponent = 1272;
		public const int ml_g_ClearErrorsDone = 18030;
		public const int ml_g_CloneDeviceNotCompatible = 18031;
		public const int ml_g_CloneDualSensorMustBeAllowed = 18032;
		public const int ml_g_CloneExpectedDeviceWithWirelessSupport = 18033;
		public const int ml_g_CloneNotCompatibleAlgorithm = 18034;
		public const int ml_g_CloneNotCompatibleSummerWinterSettings = 18035;
		public const int ml_g_CloneNotPossibleToEnableWirelessMode = 18036;
		public const int ml_g_CloneRadioSystemIsIncompatible = 18037;
		public const int ml_g_CloneRadioSystemIsNotChangeable = 18038;
		public const int ml_g_DataSetsNotCompatible = 18039;
		public const int ml_g_IdentificationError = 18040;
		public const int ml_g_NotIdenticalFarSensorSetting = 18041;
		public const int ml_g_ProgramError = 18042;
		public const int ml_g_RadioTelegramError = 18043;
		public const int ml_g_ReadingConfigurationDataFailedMsg = 18044;
		public const int ml_g_ReadingDeviceDataFailed = 18045;
		public const int ml_g_SetToDefaultFailed = 18046;
		public const int ml_g_VerifyAfterWriteIntoDeviceFailed = 18047;
		#endregion
	}
}
