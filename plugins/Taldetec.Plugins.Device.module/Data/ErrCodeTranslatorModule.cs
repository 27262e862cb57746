/*
 * Translates module error codes to text, limited to the codes that are allowed for the device
 * family. The constructor picks the allowed mask from the family code. GetTranslatedText strips
 * disallowed bits, flags the code as unknown if any were stripped, and handles a few
 * family-specific single codes itself in the requested culture. Everything else goes to the base
 * translator with the original code.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using Taldetec.Data;

namespace Taldetec.Plugins.Device.module.Data {
	public class ErrCodeTranslatorModule : ErrCodeTranslatorBase {
		/// <summary>
		/// Allowed error-code bit masks per module kind; the constructor picks one of them.
		/// </summary>
		public const EErrCode MaskErrCodesModule			= (EErrCode)0x2007C815;

		public const EErrCode MaskErrCodesModuleHeat		= (EErrCode)0x2087CBDD;

		public const EErrCode MaskErrCodesModuleWaterAMS	= (EErrCode)0x6E0FC81F;

		public const EErrCode MaskErrCodesModuleWaterMO		= (EErrCode)0x6607C815;

		[ExcludeFromCodeCoverage]
		public ErrCodeTranslatorModule() : this(0) {
		}

		public ErrCodeTranslatorModule(AlbatrosId.EFamilyCode famCode_) {
			DeviceFamily = famCode_;

			// The water_am_s family gets the heat mask. Any family not listed, including the 0
			// passed by the default constructor, gets the general module mask.
			switch (famCode_) {
				case AlbatrosId.EFamilyCode.water_am_s:
					MaskAllowedErrCodes = MaskErrCodesModuleHeat;
					break;

				case AlbatrosId.EFamilyCode.m3_5_am_s:
					MaskAllowedErrCodes = MaskErrCodesModuleWaterAMS;
					break;

				case AlbatrosId.EFamilyCode.water_m_o:
					MaskAllowedErrCodes = MaskErrCodesModuleWaterMO;
					break;

				default:
					MaskAllowedErrCodes = MaskErrCodesModule;
					break;
			}
		}

		protected override string GetTranslatedText(EErrCode errCode_, out bool isUnknownCode_, CultureInfo culture_ = null) {
			isUnknownCode_ = false;

			// A code with bits outside the mask keeps only its allowed bits and is reported as
			// unknown; if no allowed bits remain, the result is an empty string.
			EErrCode errCode = errCode_ & MaskAllowedErrCodes;

			errCode &= MaskAllowedErrCodes;
			if (errCode_ != errCode) {
				isUnknownCode_ = true;
			}

			if (errCode == EErrCode.Ok) {
				return string.Empty;
			}

			// Else
			CultureInfo oldCulture = null;
			// The culture is switched only for the local texts and is restored before the base
			// call, which receives culture_ itself.
			if (culture_ != null) {
				oldCulture = ml.ml_UseCulture(culture_);
			}

			bool handledError = false;
			string retStr = string.Empty;

			// Only an exact single masked value matches here, so codes that combine several bits
			// go to the base. EFlow on water_am_s is handled with an empty text.
			switch (errCode) {
				case EErrCode.EFlow:													// 0x8
					if (DeviceFamily == AlbatrosId.EFamilyCode.water_am_s) {
						handledError = true;
					}
					break;

				case EErrCode.EOpticalScanning1Defective:								// 0x2000000
					if (DeviceFamily == AlbatrosId.EFamilyCode.m3_5_am_s) {
						handledError = true;
						retStr = ml.ml_string(14121, "Optical scanning 1 defective");
					}
					break;
				case EErrCode.EOpticalScanning2Defective:								// 0x4000000
					if (DeviceFamily == AlbatrosId.EFamilyCode.m3_5_am_s) {
						handledError = true;
						retStr = ml.ml_string(14122, "Optical scanning 2 defective");
					}
					break;
				case EErrCode.EOpticalScanning3Defective:								// 0x8000000
					if (DeviceFamily == AlbatrosId.EFamilyCode.m3_5_am_s) {
						handledError = true;
						retStr = ml.ml_string(14123, "Optical scanning 3 defective");
					}
					break;
			}
			if (oldCulture != null) {
				ml.ml_UseCulture(oldCulture);
			}

			if (!handledError) {
				// The base receives the unmasked errCode_ and overwrites isUnknownCode_.
				retStr = base.GetTranslatedText(errCode_, out isUnknownCode_, culture_);
			}

			return retStr;
		}
	}
}
