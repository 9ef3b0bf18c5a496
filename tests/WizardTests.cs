using System.IO;
using System.Windows.Forms;
using Xunit;

namespace OLMConverterWizard.Tests
{
    public class WizardTests
    {
        [Fact]
        public void StartsOnStepOneAndWalksTheSteps()
        {
            UI.Run(() =>
            {
                var window = new MainWindow();
                window.Show();
                Application.DoEvents();
                var tabs = UI.Get<TabControl>(window, "mainTabControl");
                var next = UI.Get<Button>(window, "backToSettingButton");
                var back = UI.Get<Button>(window, "startConversionButton");

                Assert.Equal(UI.Text(2438), tabs.TabPages[0].Text);
                Assert.True(UI.Get<RichTextBox>(window, "logTextBox").Visible);
                Assert.Equal(UI.Get<string>(window, "strTitle"), window.Text);
                Assert.True(UI.Get<bool>(window, "isTrial"));

                next.PerformClick();
                Assert.Equal(2, UI.Get<int>(window, "currentStep"));
                Assert.Equal(UI.Text(2453), tabs.TabPages[0].Text);
                Assert.True(UI.Get<Panel>(window, "convertMailboxPanel").Visible);

                // Next with no source warns and stays on step 2.
                var shown = UI.Answer(DialogResult.OK, () => next.PerformClick());
                Assert.Contains(shown, t => t.Contains(UI.Text(2572)));
                Assert.Equal(2, UI.Get<int>(window, "currentStep"));

                // With a source, Next loads the folder tree on step 3; Back asks first, then returns to step 2.
                var source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "olmwizard-walk")).FullName;
                UI.Get<TextBox>(window, "notesIdPathTextBox").Text = source;
                // Restoring an archive with no folder to restore into warns and stays on step 2.
                UI.Get<CheckBox>(window, "checkbox1").Checked = true;
                UI.Set(window, "bRestoreFromArchive", true);
                shown = UI.Answer(DialogResult.OK, () => next.PerformClick());
                Assert.Contains(shown, t => t.Contains(UI.Text(3357)));
                Assert.Equal(2, UI.Get<int>(window, "currentStep"));
                UI.Get<CheckBox>(window, "checkbox1").Checked = false;
                next.PerformClick();
                Assert.Equal(3, UI.Get<int>(window, "currentStep"));
                Assert.Equal(UI.Text(2482), tabs.TabPages[0].Text);
                UI.Wait(() => !UI.Get<System.ComponentModel.BackgroundWorker>(window, "mainWorker").IsBusy);
                Assert.True(back.Visible);
                shown = UI.Answer(DialogResult.Yes, () => back.PerformClick());
                Assert.Contains(shown, t => t.Contains(UI.Text(4030)));
                Assert.Equal(2, UI.Get<int>(window, "currentStep"));
                Assert.Equal(UI.Text(2453), tabs.TabPages[0].Text);

                // Closing asks for confirmation: no keeps the window, yes closes it.
                UI.Answer(DialogResult.No, () => window.Close());
                Assert.True(window.Visible);
                UI.Answer(DialogResult.Yes, () => window.Close());
                Assert.True(window.IsDisposed);
            });
        }
    }
}
