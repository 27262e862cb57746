namespace Taldetec.Tests.Export
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Common.Events;
    using Taldetec.Api.Common.Information;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Device.Interfaces;
    using Taldetec.Api.Export.Interfaces;
    using Taldetec.Api.Gui.Commands;
    using Taldetec.Api.Gui.Elements;
    using Taldetec.Api.Plugins;
    using Taldetec.Architecture;
    using Taldetec.Device;
    using Taldetec.Framework;
    using Taldetec.Plugins.Device.Data;
    using Taldetec.Tests.MainWindow;
    using Taldetec.Tests.Plugins;
    using Xunit;

    /// <summary>
    /// Job 12, the export of the device database as REP or XML, behind the licence check: the
    /// two export plugins are loaded from Plugins/ as 043 Components loads a permitted plugin
    /// (Assembly.LoadFrom, the IPlugin type, InitPlugin) and announced with PluginEvent.NewPlugin;
    /// a device database with two water meters is created, and File › Export (Ctrl+E) of the main
    /// window runs the export commands as MainFormSession wires them:
    /// ExportSaveFileDialogCommand with the formats of ExportManager (its Save dialog answered
    /// with the format and the file), then ExportExecuteCommand, FrameworkManager.SetExportData and
    /// the plugin of the format.
    /// </summary>
    [Collection("Start")]
    public class ExportTests
    {
        private static readonly string[] ExportPluginFiles = { "Taldetec.Plugins.Export.Rep.dll", "Taldetec.Plugins.Export.Xml.dll" };
        private const string WaterPluginFile = "Taldetec.Plugins.Device.water.dll";

        // A water meter of the water plugin's memory table (family 0214h).
        private const ulong WaterId = 0x2140001000AUL;
        private const int FirstIdent = 12345678;
        private const int SecondIdent = 23456789;
        // The device database keeps the read-out time to the minute.
        private static readonly DateTime Readout = new DateTime(2024, 3, 5, 14, 7, 0);

        private const string Succeeded = "Device and consumption data have been exported successfully!";
        private const string Failed = "Export of device and consumption data failed!";

        /// <summary>
        /// The export plugins as Components loads them, once for all tests; like
        /// Components.CheckAssemblyVersion, each must have the program's major.minor.build.
        /// </summary>
        private static IList<IPluginExport> LoadExportPlugins()
        {
            var program = new AssemblyInformation(typeof(FrameworkArchitect).Assembly);
            var plugins = new List<IPluginExport>();
            foreach (string file in ExportPluginFiles)
            {
                IPlugin plugin = PluginFiles.LoadAndAnnounce(file);
                var assembly = new AssemblyInformation(plugin.GetType().Assembly);
                Assert.Equal(new[] { program.MajorNumber, program.MinorNumber, program.BuildNumber }, new[] { assembly.MajorNumber, assembly.MinorNumber, assembly.BuildNumber });
                plugins.Add(Assert.IsAssignableFrom<IPluginExport>(plugin));
            }
            return plugins;
        }

        /// <summary>
        /// A new device database (the device manager creates it and makes it the one in use)
        /// holding two read-outs of water meters; the second has no device date and time, an
        /// empty field of the export.
        /// </summary>
        private static void CreateDeviceDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.Export", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "Meters.devices");
            Assert.Equal(path, Path.GetFullPath(DeviceManager.Inst.CreateDatabase(path)));
            Assert.Empty(DeviceManager.Inst.GetDeviceListData());

            var water = (DeviceComponent)PluginFiles.LoadAndAnnounce(WaterPluginFile);
            Assert.True(DeviceManager.Inst.SaveThisData(WaterMeter(water, FirstIdent, Readout), EDeviceDataType.Read) > 0);
            Assert.True(DeviceManager.Inst.SaveThisData(WaterMeter(water, SecondIdent, null), EDeviceDataType.Read) > 0);
            Assert.Equal(2, DeviceManager.Inst.GetDeviceListData().Count);
        }

        private static DeviceDataItemsSet WaterMeter(DeviceComponent water_, int ident_, DateTime? readout_)
        {
            DeviceDataItemsSet meter = water_.DevSession.CreateNewDataItems();
            var category = new DataItemCategory(ECategory.DeviceIdentification);
            meter.Add(new DataItemModelVersionR(meter, new AlbatrosId(WaterId).ToString(), true, category));
            meter.Add(new DataItemIdentificationNumberIR(meter, ident_, true, category));
            meter.Add(new DataItemFabricationNumberR(meter, ident_ + 1, true, category));
            meter.Add(new DataItemManufacturerR(meter, "TDT", true, category));
            meter.Add(new DataItemMediumR(meter, EMedium.WaterMeter, true, category));
            meter.Add(new DataItemSoftwareVersionR(meter, 7, true, category));
            // a dependency of the same key in both meters, 1 in the first and 0 in the second
            meter.DataItemDependencies = new DataItemDependencies { { 1, readout_.HasValue ? 1 : 0 } };
            if (readout_.HasValue)
            {
                var actual = new DataItemCategory(ECategory.ActualValues);
                meter.Add(new DataItemDeviceDateTimeR(meter, new TaldetecDateTime(readout_.Value), true, actual));
                // the volume as the water read brings it (12345 l of the stand-in's image)
                meter.Add(water_.DevSession.CreateNewDataItem((int)EDataItem.ConsumptionWaterVolume, new DbString("12.345 @3 @99999999"), true, false, false, true, meter, actual, null));
            }
            return meter;
        }

        private sealed class ExportResult
        {
            public EnableGuiEventArgs Report;
            public List<string> Formats;
            public List<string> DialogTypes;
        }

        /// <summary>
        /// File › Export: the Save dialog gets the type (its place in the list) and the file typed
        /// in and is confirmed; the export command runs on a thread of its own and its result
        /// comes back to the main window (EventManager.SetGuiEnabled, FileExport).
        /// </summary>
        private static ExportResult Export(MainWindowRun run_, int type_, string path_)
        {
            ToolStripMenuItem item = run_.MenuItem("MbrFile", "MbrExport");
            Assert.Equal(Keys.Control | Keys.E, item.ShortcutKeys);
            var dialogCommand = Assert.IsType<ExportSaveFileDialogCommand>(((MenubarItem)item).Action);
            SaveFileDialog dialog = dialogCommand.Dialog;

            var result = new ExportResult();
            FieldInfo formField = typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic);
            run_.Answer(form_ =>
            {
                if (!ReferenceEquals(form_, formField.GetValue(dialog)))
                {
                    return false;
                }
                var typeBox = (ComboBox)typeof(FileDialog).GetField("fileTypeComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                var nameBox = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                var saveButton = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                result.DialogTypes = typeBox.Items.Cast<object>().Select(type_o => type_o.ToString()).ToList();
                typeBox.SelectedIndex = type_ - 1;
                nameBox.Text = path_;
                saveButton.PerformClick();
                return true;
            });

            EventHandler<EnableGuiEventArgs> onResult = (sender_, args_) =>
            {
                // the collector's report carries the file; the command's own switch of the window does not
                if (args_.Id == ECommandId.FileExport && !string.IsNullOrEmpty(args_.Message))
                {
                    result.Report = args_;
                }
            };
            EventManager.SetGuiEnabled += onResult;
            try
            {
                item.PerformClick();
                // reading the database makes the water plugin's items; the first time takes a while
                DateTime end = DateTime.Now.AddSeconds(60);
                while (result.Report == null)
                {
                    Assert.True(DateTime.Now < end, "waited in vain for the result of the export");
                    run_.Pump(20);
                }
            }
            finally
            {
                EventManager.SetGuiEnabled -= onResult;
            }
            result.Formats = dialogCommand.ExportFormats.Select(format_ => format_.ExportTypeKey).ToList();
            return result;
        }

        private static string Manufacturer
        {
            get { return Convertor.ToManufacturerId("TDT").ToString(CultureInfo.InvariantCulture); }
        }

        [Fact]
        public void Rep_clear_text_export_writes_the_header_and_a_line_for_each_device()
        {
            string path = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.Export", Guid.NewGuid().ToString("N") + ".rep");
            MainWindowRun.Show(run_ =>
            {
                IList<IPluginExport> plugins = LoadExportPlugins();
                Assert.Equal(new[] { PluginIds.EXPORT_REP, PluginIds.EXPORT_XML }, plugins.Select(plugin_ => plugin_.Id));
                CreateDeviceDatabase();

                ExportResult result = Export(run_, 1, path);

                // the formats of both plugins, in their sort order
                Assert.Equal(new[] { "RepClearText", "RepOzw", "XML_11" }, result.Formats);
                Assert.Equal(new[] { "REP - clear text", "REP - OZW", "XML version 1.1" }, result.DialogTypes.Select(type_ => type_.Split('(')[0].Trim()));
                Assert.Equal(ECmdResult.Succeeded, result.Report.Result);
                Assert.Equal(Succeeded, result.Report.Caption);
                Assert.Equal(path, result.Report.Message);
                run_.PumpUntil(() => run_.Seen.Contains("MyMsgBoxForm: " + Succeeded), "the message of the export");
            });

            // code page 1252 (English); header titles, header values, two empty lines, body
            // titles, one line per device
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding(1252));
            Assert.Equal(7, lines.Length);
            Assert.Equal("File\tDevice ID\tFabrication No.\tSoftware version\tDate\tDay of week\tTime\tOperating hours\tError code\tError date\tError time\tNumber of dev.\tType", lines[0]);
            string[] header = lines[1].Split('\t');
            Assert.Equal(13, header.Length);
            Assert.EndsWith(Path.GetFileName(path), header[0]);
            Assert.Equal(new[] { "x x x", "x x x" }, header.Skip(1).Take(2));
            Assert.StartsWith("Q", header[3]);
            Assert.Matches(@"^\d\d\.\d\d\.\d\d$", header[4]);
            Assert.Matches(@"^[0-6]$", header[5]);
            Assert.Matches(@"^\d\d:\d\d:\d\d$", header[6]);
            Assert.Equal(new[] { "x x x", "0", "x x x", "x x x", "2", "None" }, header.Skip(7));
            Assert.Equal(string.Empty, lines[2]);
            Assert.Equal(string.Empty, lines[3]);
            string[] titles = lines[4].Split('\t');
            Assert.Equal(42, titles.Length);
            Assert.Equal(new[] { "No.", "NW node", "Readout date", "Readout time", "Device ID", "Manufacturer", "Software version" }, titles.Take(7));

            // No., network node, read-out date and time, identification number, manufacturer
            // (its M-Bus code), software version
            string[] first = lines[5].Split('\t');
            Assert.Equal(42, first.Length);
            Assert.Equal(new[] { "1", "0", "05.03.24", "14:07:00", FirstIdent.ToString(CultureInfo.InvariantCulture), Manufacturer, "7" }, first.Take(7));
            // the second meter has no read-out date: date and time are the placeholder
            string[] second = lines[6].Split('\t');
            Assert.Equal(42, second.Length);
            Assert.Equal(new[] { "2", "0", "x x x", "x x x", SecondIdent.ToString(CultureInfo.InvariantCulture), Manufacturer, "7" }, second.Take(7));
        }

        [Fact]
        public void Rep_ozw_export_writes_the_ozw_titles_and_a_line_for_each_device()
        {
            string path = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.Export", Guid.NewGuid().ToString("N") + ".ozw");
            MainWindowRun.Show(run_ =>
            {
                LoadExportPlugins();
                CreateDeviceDatabase();

                ExportResult result = Export(run_, 2, path);

                Assert.Equal(ECmdResult.Succeeded, result.Report.Result);
            });

            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding(1252));
            Assert.Equal(7, lines.Length);
            Assert.StartsWith("File\tKKundeNr301\tKFabNr354\tKSWInd352\tZDat305\t", lines[0]);
            Assert.StartsWith("Zaehler\tSFunkDev\tZDatR233\tZUhrR234\tKKundeNr101\tKCoCode282\t", lines[4]);
            Assert.StartsWith("1\t0\t05.03.24\t14:07:00\t" + FirstIdent + "\t" + Manufacturer + "\t", lines[5]);
            Assert.StartsWith("2\t0\tx x x\tx x x\t" + SecondIdent + "\t" + Manufacturer + "\t", lines[6]);
        }

        [Fact]
        public void Xml_export_writes_a_measuredev_for_each_device()
        {
            string path = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.Export", Guid.NewGuid().ToString("N") + ".xml");
            MainWindowRun.Show(run_ =>
            {
                LoadExportPlugins();
                CreateDeviceDatabase();

                ExportResult result = Export(run_, 3, path);

                Assert.Equal(ECmdResult.Succeeded, result.Report.Result);
                // the export's read of all devices gives each meter its own dependencies
                Assert.Equal(new[] { 1, 0 }, FrameworkManager.Inst.GetExportData().Select(meter_ => meter_.DataItemDependencies[1]));
            });

            XDocument xml = XDocument.Load(path);
            Assert.Equal("siemeca", xml.Root.Name.LocalName);
            Assert.Equal("1.1", (string)xml.Root.Element("siemeca-xml-version"));
            Assert.Equal("IAGateway", (string)xml.Root.Element("communicator").Element("type"));

            List<XElement> devices = xml.Root.Element("network").Elements("measuredev").ToList();
            Assert.Equal(new[] { "1", "2" }, devices.Select(device_ => (string)device_.Attribute("nr")));

            XElement first = devices[0];
            Assert.Equal((FirstIdent + 1).ToString(CultureInfo.InvariantCulture), (string)first.Element("fabnr"));
            Assert.Equal(new AlbatrosId(WaterId).ToString(), (string)first.Element("model"));
            Assert.Equal("05.03.24", (string)first.Element("date"));
            Assert.Equal("14:07:00", (string)first.Element("time"));
            XElement header = first.Element("fixeddataheader");
            Assert.Equal(FirstIdent.ToString(CultureInfo.InvariantCulture), (string)header.Element("identnr"));
            Assert.Equal(Manufacturer, (string)header.Element("manufact"));
            Assert.Equal("7", (string)header.Element("version"));
            // storage 0: the water meter's volume, in the export's number format
            XElement volume = first.Elements("datapoint").First(point_ => (string)point_.Element("storagenr") == "0");
            Assert.Equal(new[] { "12,345", "m3" }, new[] { (string)volume.Element("value"), (string)volume.Element("dimension") });

            // the second meter has no read-out date: date and time stay empty
            XElement second = devices[1];
            Assert.Equal(SecondIdent.ToString(CultureInfo.InvariantCulture), (string)second.Element("fixeddataheader").Element("identnr"));
            Assert.Equal(string.Empty, (string)second.Element("date"));
            Assert.Equal(string.Empty, (string)second.Element("time"));
            Assert.NotEmpty(second.Elements("datapoint"));
        }

        [Fact]
        public void Export_to_a_folder_that_cannot_be_written_ends_with_the_failed_result()
        {
            // /proc takes no new file, not even from root (the tests may run as root, for whom a
            // read-only folder is writable)
            string path = Path.Combine("/proc", "export-" + Guid.NewGuid().ToString("N") + ".rep");
            MainWindowRun.Show(run_ =>
            {
                LoadExportPlugins();
                CreateDeviceDatabase();

                ExportResult result = Export(run_, 1, path);

                Assert.Equal(ECmdResult.Failed, result.Report.Result);
                Assert.Equal(Failed, result.Report.Caption);
                Assert.Equal(path, result.Report.Message);
                // the main window tells the failure and shows the exception report
                run_.PumpUntil(() => run_.Seen.Contains("ExceptionForm"), "the exception report");
                Assert.Contains("MyMsgBoxForm: " + Failed, run_.Seen);
            });
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void Xml_export_numbers_the_statistics_from_the_top_of_the_history_block_without_a_statistics_date()
        {
            string path = Path.Combine(Path.GetTempPath(), "Taldetec.Tests.Export", Guid.NewGuid().ToString("N") + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            MainWindowRun.Show(run_ =>
            {
                IPluginExport xml = LoadExportPlugins()[1];
                var water = (DeviceComponent)PluginFiles.LoadAndAnnounce(WaterPluginFile);
                // a read-out with the volume and the first monthly value, but no date of the last
                // month end
                DeviceDataItemsSet meter = WaterMeter(water, FirstIdent, Readout);
                meter.Add(water.DevSession.CreateNewDataItem((int)EDataItem.Month1, new DbString("1.5 @3 @99999999"), true, false, false, true, meter, new DataItemCategory(ECategory.ActualValues), null));

                Assert.Equal(1, xml.ExecuteExport(path, "XML_11", new List<DeviceDataItemsSet> { meter }));
            });

            // storage 0 holds the volume alone; the start value and the monthly values count down
            // from 8 plus the 14 statistic ids
            List<XElement> points = XDocument.Load(path).Root.Element("network").Element("measuredev").Elements("datapoint").ToList();
            Func<string, List<string>> valuesAt = nr_ => points.Where(point_ => (string)point_.Element("storagenr") == nr_).Select(point_ => (string)point_.Element("value")).ToList();
            Assert.Equal(new[] { "12,345" }, valuesAt("0"));
            Assert.Equal(new[] { "1,500" }, valuesAt("21"));
            Assert.DoesNotContain(points, point_ => (int)point_.Element("storagenr") < 0);
        }

        [Fact]
        public void A_date_repeated_every_year_is_exported_as_day_and_month()
        {
            var cutoff = new TaldetecDateTime(new DateTime(2024, 3, 5), TaldetecDateTime.EPartsIncluded.DateOnly, TaldetecDateTime.EDateIntervals.EveryYear);

            Assert.Equal("05.03.--", Taldetec.Api.Export.BusinessObjects.Common.DataFormatFunctions.FormatDate(cutoff, "invalid", "unknown"));
        }
    }
}
