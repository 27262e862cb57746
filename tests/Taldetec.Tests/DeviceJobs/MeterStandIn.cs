namespace Taldetec.Tests.DeviceJobs
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Taldetec.Communication;
    using Taldetec.Communication.ComPortIrda;

    /// <summary>
    /// The meter stand-in (stubs/Meter/start-meter.sh) of one family on its own virtual line; the
    /// program's COM port settings name the line's near end. Stopped with SIGTERM. The test
    /// process needs LD_PRELOAD of bin/ptyshim.so for Mono's SerialPort on a pty.
    /// </summary>
    internal sealed class MeterStandIn : IDisposable
    {
        /// <summary>
        /// The line's near end: /dev/ttyS97, or METER_PORT where several test runs share a machine.
        /// </summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("METER_PORT") ?? "/dev/ttyS97";

        private readonly Process _process;

        /// <summary>
        /// Starts the stand-in of the family; options_ go to the stand-in (e.g. --bad-checksum).
        /// </summary>
        public MeterStandIn(string family_, string options_ = "")
        {
            string preload = Environment.GetEnvironmentVariable("LD_PRELOAD") ?? string.Empty;
            if (!preload.Contains("ptyshim.so"))
                throw new InvalidOperationException("The test process needs LD_PRELOAD=bin/ptyshim.so (Mono's SerialPort on a pty).");
            Root = FindRoot();
            Line = "/tmp/devicejobs-meter-" + Path.GetFileName(Port);
            ImageFile = Line + ".image";
            File.Delete(ImageFile);
            var start = new ProcessStartInfo("/bin/bash", string.Join(" ", Path.Combine(Root, "stubs", "Meter", "start-meter.sh"),
                family_, "--trace", "--image", ImageFile, options_))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["METER_PORT"] = Port;
            start.EnvironmentVariables["METER_LINE"] = Line;
            start.EnvironmentVariables.Remove("LD_PRELOAD");
            _process = Process.Start(start);
            var ready = new ManualResetEvent(false);
            _process.OutputDataReceived += (sender_, args_) =>
            {
                if (args_.Data == null)
                    return;
                lock (Output)
                    Output.Add(args_.Data);
                if (args_.Data.StartsWith("meter ready"))
                    ready.Set();
            };
            _process.ErrorDataReceived += (sender_, args_) =>
            {
                if (args_.Data != null)
                    lock (Output)
                        Output.Add(args_.Data);
            };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            _process.EnableRaisingEvents = true;
            _process.Exited += (sender_, args_) => ready.Set();
            if (!ready.WaitOne(60000) || _process.HasExited)
            {
                Dispose();
                throw new InvalidOperationException("meter stand-in not ready: " + string.Join("\n", Output));
            }

            // Options > COM port: the optical head on the line's near end
            ComManager.Inst.AddCommunicationSetting(new IrdaSettings { PortName = Port });
        }

        public System.Collections.Generic.List<string> Output { get; } = new System.Collections.Generic.List<string>();

        public string Root { get; private set; }

        public string Line { get; private set; }

        /// <summary>
        /// The file the stand-in writes its memory image to after each frame.
        /// </summary>
        public string ImageFile { get; private set; }

        /// <summary>
        /// Bytes of the stand-in's memory image now.
        /// </summary>
        public byte[] Image(int address_, int length_)
        {
            return File.ReadAllBytes(ImageFile).Skip(address_).Take(length_).ToArray();
        }

        public void Dispose()
        {
            if (DeviceJob.Last != null)
            {
                DeviceJob.Last.Dispose();
                DeviceJob.Last = null;
            }
            if (!_process.HasExited)
            {
                kill(_process.Id, 15);
                _process.WaitForExit(10000);
            }
            _process.Dispose();
            for (int i = 0; i < 50 && File.Exists(Port); i++)
                Thread.Sleep(100);
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int kill(int pid_, int signal_);

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(Path.GetDirectoryName(new Uri(typeof(MeterStandIn).Assembly.CodeBase).LocalPath));
            for (; dir != null; dir = dir.Parent)
            {
                if (File.Exists(Path.Combine(dir.FullName, "stubs", "Meter", "start-meter.sh")))
                    return dir.FullName;
            }
            throw new FileNotFoundException("stubs/Meter/start-meter.sh not found");
        }
    }
}
