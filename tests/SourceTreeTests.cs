using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OLMConverterWizard.Tests
{
    public class SourceTreeTests
    {
        static readonly Dictionary<string, string> Folders = new Dictionary<string, string>
        {
            { "Local/com.microsoft.__Messages/Inbox/Projects/message_00002.xml", "<emails/>" },
            { "Local/com.microsoft.__Messages/Inbox/message_00001.xml", "<emails/>" },
            { "Local/com.microsoft.__Messages/Sent Items/message_00003.xml", "<emails/>" },
            { "Local/com.microsoft.__Attachments/a.txt", "a" },
        };

        internal static string NewSource(string name)
        {
            var dir = Path.Combine(Path.GetTempPath(), "olmwizard-tree", name);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            return Directory.CreateDirectory(dir).FullName;
        }

        // Chooses a source folder as the folder button does (and what choose sets on step 2), and goes on to step 3,
        // where the tree loads.
        internal static MainWindow OpenTree(string source, List<string> shown, Action<MainWindow> choose = null)
        {
            var window = new MainWindow();
            window.Show();
            var next = UI.Get<Button>(window, "backToSettingButton");
            next.PerformClick();
            UI.Get<TextBox>(window, "notesIdPathTextBox").Text = source;
            UI.Set(window, "strSourceDirectory", source);
            choose?.Invoke(window);
            shown.AddRange(UI.Answer(DialogResult.OK, () =>
            {
                next.PerformClick();
                UI.Wait(() => !UI.Get<System.ComponentModel.BackgroundWorker>(window, "mainWorker").IsBusy);
                Application.DoEvents();
            }));
            return window;
        }

        internal static TreeNode Find(TreeNodeCollection nodes, params string[] path)
        {
            TreeNode node = null;
            foreach (var name in path)
            {
                node = nodes.Cast<TreeNode>().Single(n => n.Text == name);
                nodes = node.Nodes;
            }
            return node;
        }

        [Fact]
        public void ShowsTheFoldersOfEachOlmAndTakesTheCheckedOnes()
        {
            var source = NewSource("one");
            var olm = Olm.Create(Path.Combine(source, "mailbox.olm"), Folders);
            UI.Run(() =>
            {
                var shown = new List<string>();
                var window = OpenTree(source, shown);
                var tree = UI.Get<TreeView>(window, "mailCursorTreeView");
                Assert.Empty(shown);
                Assert.False(UI.Get<GroupBox>(window, "initConfigGroupBox").Visible);

                var root = Find(tree.Nodes, source);
                var messages = Find(root.Nodes, "mailbox.olm", "Local", "com.microsoft.__Messages");
                Assert.Equal(new[] { "Inbox", "Sent Items" }, messages.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.NotNull(Find(messages.Nodes, "Inbox", "Projects"));

                // Nothing checked: Next warns and stays on the tree.
                var next = UI.Get<Button>(window, "backToSettingButton");
                var warned = UI.Answer(DialogResult.OK, () => next.PerformClick());
                Assert.Contains(warned, t => t.Contains(UI.Text(2647)));
                Assert.Equal(3, UI.Get<int>(window, "currentStep"));

                // Checking a folder checks its sub-folders; Next takes the OLM file and the checked folders.
                var inbox = Find(messages.Nodes, "Inbox");
                inbox.Checked = true;
                Assert.True(Find(inbox.Nodes, "Projects").Checked);
                next.PerformClick();
                Assert.Equal(4, UI.Get<int>(window, "currentStep"));
                Assert.Equal(new[] { olm }, UI.Get<ArrayList>(window, "srcMboxFiles").Cast<string>());
                Assert.Equal(new[] { "mailbox.olm" }, UI.Get<List<string>>(window, "mailFileNames"));
                Assert.Equal(new[] { inbox.FullPath, inbox.FullPath + Path.DirectorySeparatorChar + "Projects" }, UI.Get<List<string>>(window, "ListSelectedPath"));
                Assert.Equal(olm + Path.DirectorySeparatorChar + "Local/com.microsoft.__Messages/Inbox".Replace('/', Path.DirectorySeparatorChar), inbox.FullPath);
                window.Dispose();
            });
        }

        [Fact]
        public void MarksAnUnreadableFileAndKeepsTheTrialToOneFile()
        {
            var source = NewSource("two");
            Olm.Create(Path.Combine(source, "a.olm"), Folders);
            Olm.Create(Path.Combine(source, "b.olm"), Folders);
            UI.Run(() =>
            {
                var shown = new List<string>();
                var window = OpenTree(source, shown);
                var root = Find(UI.Get<TreeView>(window, "mailCursorTreeView").Nodes, source);
                Assert.Contains(shown, t => t.Contains("This version converts only one file."));
                Assert.Single(root.Nodes);
                window.Dispose();
            });

            // A damaged archive chosen with the file button: its node turns red and the error shows.
            var broken = NewSource("broken");
            var damaged = Olm.Create(Path.Combine(broken, "bad.olm"), Folders);
            var bytes = File.ReadAllBytes(damaged);
            var second = Enumerable.Range(1, bytes.Length - 4).First(i => bytes[i] == 'P' && bytes[i + 1] == 'K' && bytes[i + 2] == 3 && bytes[i + 3] == 4);
            File.WriteAllBytes(damaged, bytes.Take(second + 4).Concat(Enumerable.Repeat((byte)1, 40)).ToArray());
            UI.Run(() =>
            {
                var shown = new List<string>();
                var window = OpenTree(broken, shown, w =>
                {
                    UI.Get<OpenFileDialog>(w, "openFileDialog2").FileName = damaged;
                    UI.Set(w, "bExtractAttachMessage", true);
                });
                var node = Find(UI.Get<TreeView>(window, "mailCursorTreeView").Nodes, broken, "bad.olm");
                Assert.Equal(Color.Red, node.ForeColor);
                Assert.Contains(shown, t => t.Contains("bad.olm" + UI.Text(46003)));
                window.Dispose();
            });
        }
    }
}
