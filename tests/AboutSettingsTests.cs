using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace OLMConverterWizard.Tests
{
    public class AboutSettingsTests
    {
        [Fact]
        public void TheExtractFolderChosenIsReadBackAtTheNextStart()
        {
            var chosen = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "olmwizard-remember")).FullName;
            UI.Run(() =>
            {
                var first = new MainWindow();
                first.Show();
                // Mono keeps the registry in the user's folder: the values there before are put back after.
                string key = UI.Get<string>(first, "strRegistryKey");
                object basePath = Registry.GetValue(@"HKEY_CURRENT_USER\" + key, "BasePath", null);
                object outputPath = Registry.GetValue(@"HKEY_CURRENT_USER\" + key, "OutputPath", null);
                try
                {
                    UI.Get<Button>(first, "backToSettingButton").PerformClick();
                    UI.Set(first, "boolFileSelected", true);
                    UI.Get<CheckBox>(first, "rememberSettingCheckBox").Checked = true;
                    UI.Get<TextBox>(first, "mailCursorPathTextBox").Text = chosen;
                    UI.Answer(DialogResult.OK, () => UI.Get<Button>(first, "finishButton").PerformClick());
                    UI.Answer(DialogResult.Yes, () => first.Close());

                    var second = new MainWindow();
                    second.Show();
                    Assert.Equal(Path.Combine(chosen, "OLMFiles"), UI.Get<TextBox>(second, "mailCursorPathTextBox").Text);
                    Assert.True(UI.Get<bool>(second, "isTrial"));
                    UI.Answer(DialogResult.Yes, () => second.Close());
                }
                finally
                {
                    using (var settings = Registry.CurrentUser.CreateSubKey(key))
                    {
                        if (basePath == null) settings.DeleteValue("BasePath", false); else settings.SetValue("BasePath", basePath);
                        if (outputPath == null) settings.DeleteValue("OutputPath", false); else settings.SetValue("OutputPath", outputPath);
                    }
                }
            });
        }

        [Fact]
        public void TheAboutPageShowsTheProductAndItsLinksLeaveTheWindowUpWithoutABrowser()
        {
            UI.Run(() =>
            {
                var window = new MainWindow();
                window.Show();
                var tabs = UI.Get<TabControl>(window, "mainTabControl");
                tabs.SelectedTab = UI.Get<TabPage>(window, "instructionsPage");
                Assert.Equal(UI.Text(9839), tabs.SelectedTab.Text);
                Assert.True(UI.Get<Label>(window, "productTitleLabel").Visible);
                Assert.Equal(UI.Text(2017), UI.Get<Label>(window, "productTitleLabel").Text);
                Assert.Equal(UI.Text(10317), UI.Get<Label>(window, "softwareLabel").Text);

                // No program here opens an address (no browser, and none on the PATH while the links are clicked).
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", Path.GetTempPath());
                try
                {
                    foreach (var name in new[] { "relyFewPathLinkLabel", "supportLinkLabel", "libraryLinkLabel" })
                    {
                        var link = UI.Get<LinkLabel>(window, name);
                        typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    }
                    foreach (var name in new[] { "moreInfoLabel", "selectFileFolderButton", "singleIndexButton" })
                        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(UI.Get<Control>(window, name), new object[] { EventArgs.Empty });
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
                Assert.False(window.IsDisposed);
                UI.Answer(DialogResult.Yes, () => window.Close());
            });
        }
    }
}
