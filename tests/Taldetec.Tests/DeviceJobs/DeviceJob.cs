namespace Taldetec.Tests.DeviceJobs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Common.Events;
    using Taldetec.Api.Common.NewCommands;
    using Taldetec.Api.Core;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Gui.Commands;
    using Taldetec.Api.Plugins;
    using Taldetec.Api.Threading;
    using Taldetec.Plugins.Device.DeviceIdent;
    using Taldetec.Presentation.Interfaces;
    using Taldetec.Tests.Plugins;

    /// <summary>
    /// Runs the device jobs as the program joins them: F3 (DetectCurrentDeviceCommand) makes the
    /// DeviceDetector read the device and open the mask of its plugin; the mask takes a new
    /// session of the plugin with the forwarded connection and runs the session's commands,
    /// which start the family's exec queues. What the queues report is recorded here.
    /// </summary>
    internal sealed class DeviceJob : IActionNotification, IDisposable
    {
        private readonly AutoResetEvent _finished = new AutoResetEvent(false);

        public readonly List<DataReadyEventArgs> Data = new List<DataReadyEventArgs>();
        public readonly List<ErrorEventArgs> Errors = new List<ErrorEventArgs>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<ExecCompletedEventArgs> Steps = new List<ExecCompletedEventArgs>();
        public ExecCompletedEventArgs Completed;

        public DeviceSession Session { get; private set; }

        /// <summary>
        /// The job of the last F3; the stand-in's fixture closes it when the line goes.
        /// </summary>
        public static DeviceJob Last { get; set; }

        public int OpenedPlugin { get; private set; }

        /// <summary>
        /// F3: the detector reads the device and forwards it to the mask of its plugin, which opens
        /// a session of the plugin on the forwarded connection.
        /// </summary>
        public static DeviceJob Detect(params string[] pluginFiles_)
        {
            // the detector takes the plugins announced once it exists
            Assert(DeviceDetector.Inst != null, "detector");
            var plugins = pluginFiles_.Select(PluginFiles.LoadAndAnnounce).ToList();
            // (a plugin loaded by an earlier test, before the detector existed, is handed to it as
            // PluginEvent.PluginLoaded would have)
            // PluginEvent.PluginLoaded would have); stand-in plugins other tests announced are set aside
            var detectorPlugins = (List<IDeviceComponent>)typeof(DeviceDetector).GetField("_devicePlugins", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DeviceDetector.Inst);
            var otherPlugins = detectorPlugins.ToList();
            detectorPlugins.Clear();
            detectorPlugins.AddRange(plugins.Cast<IDeviceComponent>());
            var job = new DeviceJob();
            Last = job;
            EventHandler<NewDeviceCommandEventArgs> onOpen = (sender_, args_) =>
            {
                job.OpenedPlugin = args_.PluginId;
                var plugin = (DeviceComponent)plugins.First(p_ => p_.Id == args_.PluginId);
                job.Session = plugin.DevSession.CreateNew(job, args_.CmdForwardData);
                args_.Result = true;
            };
            EventHandler<InteractionResultEventArgs> onMessage = (sender_, args_) => job.Messages.Add(args_.Message);
            // the test stands in for the main window: handlers a main window of an earlier test
            // left on these static events are set aside meanwhile
            FieldInfo openField = typeof(EventManager).GetField("OpenDeviceCommand", BindingFlags.Static | BindingFlags.NonPublic);
            FieldInfo messageField = typeof(EventManager).GetField("ShowInteractionMsg", BindingFlags.Static | BindingFlags.NonPublic);
            object otherOpen = openField.GetValue(null), otherMessage = messageField.GetValue(null);
            openField.SetValue(null, null);
            messageField.SetValue(null, null);
            EventManager.OpenDeviceCommand += onOpen;
            EventManager.ShowInteractionMsg += onMessage;
            try
            {
                // the mask is opened on the GUI thread, so F3 runs in a message loop
                using (var context = new ApplicationContext())
                using (var timer = new System.Windows.Forms.Timer { Interval = 10 })
                {
                    timer.Tick += (sender_, args_) =>
                    {
                        timer.Stop();
                        try
                        {
                            new DetectCurrentDeviceCommand().ExecuteMain();
                        }
                        finally
                        {
                            context.ExitThread();
                        }
                    };
                    timer.Start();
                    Application.Run(context);
                }
            }
            finally
            {
                openField.SetValue(null, otherOpen);
                messageField.SetValue(null, otherMessage);
                detectorPlugins.Clear();
                detectorPlugins.AddRange(otherPlugins);
            }
            return job;
        }

        /// <summary>
        /// Closes the mask's session: its port goes back to the COM manager.
        /// </summary>
        public void Dispose()
        {
            if (Session == null)
                return;
            var connection = Session as Taldetec.Api.Common.Communication.Interfaces.IConnection;
            if (connection != null)
                Taldetec.Communication.ComManager.Inst.ReleaseComPort(Session.GetSessionId());
            Session.Close();
        }

        public void Started(object sender_, ActionEventArgs evArgs_)
        {
        }

        /// <summary>
        /// The steps report their ends too; the session reports the end of its queue as
        /// UpdateReadOnlyData with the queue's exit code.
        /// </summary>
        public void Finished(object sender_, ExecCompletedEventArgs evArgs_)
        {
            lock (Steps)
                Steps.Add(evArgs_);
            if (Equals(evArgs_.ActionId, EAction.UpdateReadOnlyData))
            {
                Completed = evArgs_;
                _finished.Set();
            }
        }

        public void DataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            lock (Data)
                Data.Add(evArgs_);
        }

        public void Error(object sender_, ErrorEventArgs evArgs_)
        {
            lock (Errors)
                Errors.Add(evArgs_);
        }

        private static void Assert(bool condition_, string what_)
        {
            if (!condition_)
                throw new InvalidOperationException(what_);
        }
    }
}
