namespace Taldetec.Tests.Gui
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Gui.Commands;
    using Xunit;

    /// <summary>
    /// A command of the GUI library runs through Command.ExecuteMain: the SetParameters handlers
    /// first, then Execute, then the follow-up command in NextExec on its own thread. A handler
    /// that reports failure stops the chain before the follow-up.
    /// </summary>
    public class CommandChainTests
    {
        private static bool RunChain(bool parametersOk_, out ToolStrip toolBar_, out ToolStripMenuItem toolBarItem_, out StatusStrip statusBar_)
        {
            var toolBar = new ToolStrip();
            var toolBarItem = new ToolStripMenuItem();
            var statusBar = new StatusStrip();
            var followUpDone = new ManualResetEvent(false);

            var viewToolbar = new ViewToolbarCommand { ToolBar = toolBar, GuiItem = toolBarItem };
            var viewStatusbar = new ViewStatusbarCommand { StatusBar = statusBar };
            viewToolbar.SetParameters += (sender_, evArgs_) => evArgs_.Result = parametersOk_;
            viewStatusbar.CommandStarted += (sender_, evArgs_) => followUpDone.Set();
            viewToolbar.NextExec = viewStatusbar;

            bool toolBarVisibleBefore = toolBar.Visible;
            viewToolbar.ExecuteMain();
            bool followUpRan = followUpDone.WaitOne(TimeSpan.FromSeconds(parametersOk_ ? 5 : 1));
            // the follow-up has started; give it the moment to finish its Execute
            Thread.Sleep(200);

            Assert.NotEqual(toolBarVisibleBefore, toolBar.Visible);
            toolBar_ = toolBar;
            toolBarItem_ = toolBarItem;
            statusBar_ = statusBar;
            return followUpRan;
        }

        [Fact]
        public void Execute_main_runs_set_parameters_execute_and_the_follow_up_command()
        {
            ToolStrip toolBar;
            ToolStripMenuItem toolBarItem;
            StatusStrip statusBar;
            bool statusBarVisibleBefore = new StatusStrip().Visible;

            bool followUpRan = RunChain(true, out toolBar, out toolBarItem, out statusBar);

            Assert.Equal(ECommandId.ViewShowToolbar, new ViewToolbarCommand().CmdId);
            Assert.Equal(toolBar.Visible, toolBarItem.Checked);
            Assert.True(followUpRan);
            Assert.NotEqual(statusBarVisibleBefore, statusBar.Visible);

            // A SetParameters handler that reports failure keeps the follow-up from running.
            Assert.False(RunChain(false, out toolBar, out toolBarItem, out statusBar));
            Assert.Equal(statusBarVisibleBefore, statusBar.Visible);
        }
    }
}
