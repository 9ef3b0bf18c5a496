using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OLMConverterWizard.Tests
{
    // Step 4 and the run, from the wizard's own buttons.
    public class RunTests
    {
        const string Inbox = "Local/com.microsoft.__Messages/Inbox";

        // A tree with the Inbox checked, on step 4, with the format chosen.
        static MainWindow AtStepFour(string name, int messages, int format)
        {
            var source = SourceTreeTests.NewSource(name);
            var items = new Dictionary<string, string>();
            for (int i = 0; i < messages; i++)
                items[Inbox + "/message_" + i.ToString("00000") + ".xml"] = Olm.Message("Message " + i, "alice@example.com", "bob@example.com", null, null, "Body " + i, false, "2024-03-05T12:20:30");
            Olm.Create(Path.Combine(source, "mail.olm"), items);
            var window = SourceTreeTests.OpenTree(source, new List<string>());
            var tree = UI.Get<TreeView>(window, "mailCursorTreeView");
            SourceTreeTests.Find(tree.Nodes, source, "mail.olm", "Local", "com.microsoft.__Messages", "Inbox").Checked = true;
            UI.Get<Button>(window, "backToSettingButton").PerformClick();
            Assert.Equal(4, UI.Get<int>(window, "currentStep"));
            UI.Get<ComboBox>(window, "mailLocationComboBox").SelectedIndex = format;
            UI.Get<TextBox>(window, "selectPathTextBox").Text = Path.Combine(source, "out");
            return window;
        }

        static void WaitForRun(MainWindow window)
        {
            var run = UI.Get<Thread>(window, "gThread");
            UI.Wait(() => !run.IsAlive && UI.Get<Thread>(window, "gThread") == null, 60);
        }

        [Fact]
        public void NextConvertsTheCheckedFoldersInTheChosenFormat()
        {
            UI.Run(() =>
            {
                var window = AtStepFour("run-eml", 2, 2);
                var next = UI.Get<Button>(window, "backToSettingButton");
                var back = UI.Get<Button>(window, "startConversionButton");
                var output = UI.Get<TextBox>(window, "selectPathTextBox").Text;
                Assert.Equal(UI.Text(2977), UI.Get<string>(window, "destinationType"));
                var shown = UI.Answer(DialogResult.OK, () =>
                {
                    next.PerformClick();
                    Assert.Equal(UI.Text(2815), next.Text);
                    Assert.Equal(UI.Text(2968), back.Text);
                    WaitForRun(window);
                });
                Assert.Contains(shown, t => t.Contains("Conversion Completed Successfully"));
                Assert.Equal(2, Directory.GetFiles(output, "*.eml", SearchOption.AllDirectories).Length);
                Assert.Equal(UI.Text(2555), next.Text);
                Assert.Equal(UI.Text(4367), back.Text);
                window.Dispose();
            });
        }

        [Fact]
        public void NextWritesAFileFormatToTheChosenFile()
        {
            UI.Run(() =>
            {
                var window = AtStepFour("run-pst", 1, 0);
                Assert.Equal(UI.Text(3291), UI.Get<string>(window, "destinationType"));
                var pst = UI.Get<TextBox>(window, "selectPathTextBox").Text + ".pst";
                UI.Get<TextBox>(window, "selectPathTextBox").Text = pst;
                UI.Answer(DialogResult.OK, () =>
                {
                    UI.Get<Button>(window, "backToSettingButton").PerformClick();
                    WaitForRun(window);
                });
                Assert.True(File.Exists(pst));
                window.Dispose();
            });
        }

        [Fact]
        public void NextWarnsOfAnEmptyDestinationAndBackStopsTheRun()
        {
            UI.Run(() =>
            {
                var window = AtStepFour("run-stop", 300, 2);
                var next = UI.Get<Button>(window, "backToSettingButton");
                var back = UI.Get<Button>(window, "startConversionButton");
                var destination = UI.Get<TextBox>(window, "selectPathTextBox");
                var output = destination.Text;
                destination.Text = " ";
                var shown = UI.Answer(DialogResult.OK, () => next.PerformClick());
                Assert.Contains(shown, t => t.Contains(UI.Text(3304)));
                Assert.Null(UI.Get<Thread>(window, "gThread"));

                destination.Text = output;
                shown = UI.Answer(DialogResult.Yes, () =>
                {
                    next.PerformClick();
                    back.PerformClick();
                    WaitForRun(window);
                });
                Assert.Contains(shown, t => t.Contains(UI.Text(3753)));
                Assert.InRange(Directory.GetFiles(output, "*.eml", SearchOption.AllDirectories).Length, 0, 299);
                Assert.False(UI.Get<bool>(window, "isStopRequested"));
                window.Dispose();
            });
        }
    }
}
