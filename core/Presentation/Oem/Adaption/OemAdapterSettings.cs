/*
 * Fills the OEM presentation settings from the branded settings, resources and specific resources
 * when the object is constructed. Back colours, fore colours and fonts are set for each display
 * role. Images and device names are then copied in, and a support address is assembled from
 * numbered resource strings. Lists of supported OEM variants are parsed from space-separated
 * resource strings, and names that do not match the enumeration are logged and skipped.
 */
using System.Drawing;
using static Taldetec.Api.Data.DataItems.AlbatrosId.Variants;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Calratro.Oem;

namespace Taldetec.Presentation.Oem.Adaption
{
    using Properties = Taldetec.Calratro.Oem.Properties;

    internal class OemAdapterSettings : OemAdapterBase
    {
        #region [Logging]
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (OemAdapterSettings));
        #endregion


        #region [Constructor]

        internal OemAdapterSettings()
        {
            // All settings groups are filled before the constructor returns, so the object is
            // complete as soon as it exists.
            CreateOemData();
        }

        #endregion


        #region Methods

        /// <summary>
        /// The steps are independent of each other; each one only assigns its own settings group.
        /// </summary>
        private void CreateOemData()
        {
            SetBackColorData();
            SetForeColorData();
            SetTextFontsData();
            SetGraphicData();
            SetTextData();
        }

        private void SetBackColorData()
        {
            BackColorSettings.Application = Properties.Settings.Default.FormBaseColor;
            BackColorSettings.MainFormHeader = Properties.Settings.Default.MainFormHeaderColor;
            BackColorSettings.Header = Properties.Settings.Default.FormHeaderColor;
            BackColorSettings.Footer = Properties.Settings.Default.FormFooterColor;
            // Information shares the application base colour, so information areas blend into the
            // form background.
            BackColorSettings.Information = Properties.Settings.Default.FormBaseColor;
            BackColorSettings.Warning = Properties.Settings.Default.StatusWarningColor;
            BackColorSettings.Error = Properties.Settings.Default.StatusErrorColor;
            BackColorSettings.Success = Properties.Settings.Default.StatusSuccessfulColor;
            // Activated uses the header text colour as background and, in SetForeColorData, the
            // form base colour as text, so the two colours swap roles for activated items.
            BackColorSettings.Activated = Properties.Settings.Default.TextHeaderColor;
            // Title and disabled areas get no background of their own and show whatever is behind
            // them.
            BackColorSettings.Title = Color.Transparent;
            BackColorSettings.Disabled = Color.Transparent;
            BackColorSettings.Accent1 = Properties.Settings.Default.TextTitleColor;
            BackColorSettings.Accent2 = Properties.Settings.Default.TextHeaderColor;
            BackColorSettings.Accent3 = Properties.Settings.Default.TextDisabledColor;
            // Modified has a back colour only; SetForeColorData assigns no Modified text colour.
            BackColorSettings.Modified = Properties.Settings.Default.ModifiedColor;
        }

        private void SetForeColorData()
        {
            ForeColorSettings.Application = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.MainFormHeader = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.Header = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.Footer = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.Information = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.Warning = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.Error = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.Success = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.Activated = Properties.Settings.Default.FormBaseColor;
            ForeColorSettings.Title = Properties.Settings.Default.TextTitleColor;
            ForeColorSettings.Disabled = Properties.Settings.Default.TextDisabledColor;
            ForeColorSettings.Accent1 = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.Accent2 = Properties.Settings.Default.TextStandardColor;
            ForeColorSettings.Accent3 = Properties.Settings.Default.TextStandardColor;
        }

        private void SetTextFontsData()
        {
            TextFontsSettings.Application = Properties.Settings.Default.AppFont;
            TextFontsSettings.MainFormHeader = Properties.Settings.Default.AppFont;
            TextFontsSettings.Header = Properties.Settings.Default.AppFont;
            TextFontsSettings.Footer = Properties.Settings.Default.AppFont;
            TextFontsSettings.Information = Properties.Settings.Default.AppFont;
            TextFontsSettings.Warning = Properties.Settings.Default.AppFont;
            // New Font objects keep the application font family but fix the size and style: error
            // text is 9 point bold.
            TextFontsSettings.Error = new Font(Properties.Settings.Default.AppFont.FontFamily, 9 , FontStyle.Bold);
            TextFontsSettings.Success = Properties.Settings.Default.AppFont;
            TextFontsSettings.Activated = Properties.Settings.Default.AppFont; 
            // Titles are 12 point bold and disabled text is 9 point italic, whatever size the
            // application font has.
            TextFontsSettings.Title = new Font(Properties.Settings.Default.AppFont.FontFamily, 12 ,FontStyle.Bold);
            TextFontsSettings.Disabled = new Font(Properties.Settings.Default.AppFont.FontFamily, 9, FontStyle.Italic);
            TextFontsSettings.Accent1 = Properties.Settings.Default.AppFont;
            TextFontsSettings.Accent2 = Properties.Settings.Default.AppFont;
            TextFontsSettings.Accent3 = Properties.Settings.Default.AppFont;
        }

        private void SetGraphicData()
        {
            OemGraphicsSettings.AppIcon = Properties.Resources.AppIcon;
            OemGraphicsSettings.AppLogo = Properties.Resources.Logo; 
            OemGraphicsSettings.BackgroundLogo = Properties.Resources.BackGroundLogo;
            OemGraphicsSettings.SplashScreen = Properties.Resources.Splash;

            // Each device type gets a small icon and a large image from the numbered plugin
            // resources; plugins 4 to 7 map to caloric, heat, module and water in that order.
            OemGraphicsSettings.CaloricIcon = Properties.Specific.Plugin4Small;
            OemGraphicsSettings.CaloricImage = Properties.Specific.Plugin4Big;
            OemGraphicsSettings.HeatIcon = Properties.Specific.Plugin5Small;
            OemGraphicsSettings.HeatImage = Properties.Specific.Plugin5Big;
            OemGraphicsSettings.ModuleIcon = Properties.Specific.Plugin6Small;
            OemGraphicsSettings.ModuleImage = Properties.Specific.Plugin6Big;
            OemGraphicsSettings.WaterIcon = Properties.Specific.Plugin7Small;
            OemGraphicsSettings.WaterImage = Properties.Specific.Plugin7Big;
        }

        private void SetTextData()
        {
            OemTextSettings.OemAddress = Properties.Resources.AboutFormInfos;
            // The support address is built from a run of lettered and numbered resource keys, see
            // GetSupportAddress.
            OemTextSettings.OemSupportAddress = GetSupportAddress();

            OemTextSettings.CaloricDeviceName = Properties.Specific.Plugin4Name;
            OemTextSettings.HeatDeviceName = Properties.Specific.Plugin5Name;
            OemTextSettings.ModuleDeviceName = Properties.Specific.Plugin6Name;
            OemTextSettings.WaterDeviceName = Properties.Specific.Plugin7Name;
            OemTextSettings.HeatLogicalDeviceNameWmz = Properties.Specific.OemHeat5LogicalDeviceNameWmz;
            OemTextSettings.HeatLogicalDeviceNameKmz = Properties.Specific.OemHeat5LogicalDeviceNameKmz;
            OemTextSettings.HeatLogicalDeviceNameImp1 = Properties.Specific.OemHeat5LogicalDeviceNameImp1;
            OemTextSettings.HeatLogicalDeviceNameImp2 = Properties.Specific.OemHeat5LogicalDeviceNameImp2;

            OemTextSettings.OemCaloric5 = Properties.Specific.OemCaloric5;
            OemTextSettings.OemCaloric5p5 = Properties.Specific.OemCaloric5p5;
            OemTextSettings.OemHeat5 = Properties.Specific.OemHeat5;
            OemTextSettings.OemHeat5ComImp = Properties.Specific.OemHeat5ComImp;
            OemTextSettings.OemHeat5ComNoImp = Properties.Specific.OemHeat5ComNoImp;
            OemTextSettings.OemHeat5US = Properties.Specific.OemHeat5US;
            OemTextSettings.OemModule5p5Heat = Properties.Specific.OemModule5p5Heat;
            OemTextSettings.OemModule5p5WaterAMS = Properties.Specific.OemModule5p5WaterAMS;
            OemTextSettings.OemModule5p5WaterMO = Properties.Specific.OemModule5p5WaterMO;
            OemTextSettings.OemWater5p5 = Properties.Specific.OemWater5p5;

            // The interpolation yields "Plugin4AlbatrosIdOEMs"; the numbers 4 to 7 follow the same
            // device order as the names and images above.
            var strResName = $"Plugin{4}AlbatrosIdOEMs";
            OemTextSettings.CaloricAlbatrosIdOEMs = GetSupportedAlbatrosIdOEMs(strResName);

            strResName = $"Plugin{5}AlbatrosIdOEMs";
            OemTextSettings.HeatAlbatrosIdOEMs = GetSupportedAlbatrosIdOEMs(strResName);

            strResName = $"Plugin{6}AlbatrosIdOEMs";
            OemTextSettings.ModuleAlbatrosIdOEMs = GetSupportedAlbatrosIdOEMs(strResName);

            strResName = $"Plugin{7}AlbatrosIdOEMs";
            OemTextSettings.WaterAlbatrosIdOEMs = GetSupportedAlbatrosIdOEMs(strResName);
        }

        /// <summary>
        /// Reads a space-separated list of OEM names from the specific resources and returns
        /// matching enumeration values in first-seen order. Each value appears only once, and names
        /// with no match are logged as warnings and left out. A blank key, or a missing or blank
        /// resource, gives an empty list and never null.
        /// </summary>
        private System.Collections.Generic.IList<EOEM> GetSupportedAlbatrosIdOEMs(string strResName_)
        {
            var list = new System.Collections.Generic.List<EOEM>();

            var strOemList = string.Empty;
            if (!string.IsNullOrWhiteSpace(strResName_))
            {
                // The lookup uses the culture set on the specific resources, so the list can
                // differ by language.
                strOemList = Properties.Specific.ResourceManager.GetString(strResName_, Properties.Specific.Culture);
            }
            if (string.IsNullOrWhiteSpace(strOemList))
            {
                return list;
            }

            var strarrOemNames = 
                strOemList.Split(new[] {' '}, System.StringSplitOptions.RemoveEmptyEntries);
            
            foreach (var strOemName in strarrOemNames)
            {
                EOEM eOem;
                // The extension reports through its return value whether the name matched an
                // enumeration member.
                var bOemFound = strOemName.GetEnumValueByName(out eOem);
                if (bOemFound)
                {
                    // A name listed twice is added only once, so the result contains no
                    // duplicates.
                    if (!list.Contains(eOem))
                    {
                        list.Add(eOem);
                    }
                }
                else
                {
                    _log.WarnFormat("No AlbatrosId.Variants.EOEM value for '{0}' found in 'Specific.{1}'",
                        strOemName, strResName_);
                }
            }

            return list;
        }

        /// <summary>
        /// Collects resource strings named by a capital letter plus a two-digit number, one string
        /// per line, with a blank line between letter groups. Key A01 is read first, then A02 and
        /// so on. The first missing key ends that letter and moves on to the next letter. A letter
        /// whose 01 key is missing ends the whole scan. For example, if A01, A02 and B01 exist but
        /// A03 and C01 do not, the result is A01 and A02, a blank line, then B01.
        /// </summary>
        private static string GetSupportAddress()
        {
            var sbTemp = new System.Text.StringBuilder();
            char chKey = 'A';
            do
            {
                var iSubKey = 0;
                // The pre-increment makes the keys run from 01 to 99; if all 99 exist, iSubKey
                // ends at 100 and the letter is complete.
                while ((++iSubKey) <= 99)
                {
                    // The letter followed by the number padded to two digits, e.g. 'A' and 3 give
                    // "A03".
                    var strAppend = string.Format("{0}{1:00}", chKey, iSubKey);
                    try
                    {
                        var value = Properties.Resources.ResourceManager.GetString(strAppend);
                        if (value == null)
                        {
                            break;
                        }
                        sbTemp.AppendLine(value);
                    }
                    catch (System.Exception)
                    {
                        //no more string for this key exists
                        break;
                    }
                }
                // The count stays at 1 only when the very first key of a letter was missing;
                // letters after that are not tried.
                if (1 == iSubKey)
                {
                    //no key found for this character
                    break;
                }
                sbTemp.AppendLine();
                chKey++;
            } while (chKey <= 'Z');

            // TrimEnd removes the blank line added after the last letter group, along with any
            // trailing whitespace.
            var strAddress = sbTemp.ToString().TrimEnd();
            return strAddress;
        }
        #endregion
    }
}
