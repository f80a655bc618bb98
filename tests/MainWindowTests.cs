/*
 * Drives the main window end to end on the shared UI thread. Each test opens a MainForm and types
 * links to the local server into its add box. It then waits with PumpUntil for the completion
 * notice that Modals records, and checks the bars, the saved files and the settings. Private
 * controls are reached by field name through Get, Call and Click, so renaming a control in
 * MainForm means changing these strings too.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObriVex_Multi_Downloader.Properties;
using Xunit;

namespace ObriVex_Multi_Downloader.Tests
{
    public class MainWindowTests : WindowTest
    {
        /// <summary>
        /// Message box text the tests wait for; it appears once every bar in a batch has ended,
        /// failed ones included.
        /// </summary>
        private const string Notice = "All downloads completed!";

        /// <summary>Opens the main window and types each link in turn, as paths on the server.</summary>
        private MainForm Open(params string[] links)
        {
            // Shown, not just built, so Load runs and the controls can take clicks and focus.
            var form = new MainForm();
            form.Show();
            foreach (string link in links)
                Type(form, link);
            return form;
        }

        private static ActiveDownloadsPanel Panel(MainForm form)
        {
            return Get<ActiveDownloadsPanel>(form, "pnlActiveDownloads");
        }

        private void Type(MainForm form, string link, string saveName = null)
        {
            // Server.Root makes the link absolute, so one typed path such as files/a.bin becomes a
            // full web link.
            Get<TextBox>(form, "txtAddDownload").Text = Server.Root + link;
            if (saveName != null)
                Get<TextBox>(form, "txtFilename").Text = saveName;
            Get<Button>(form, "btnAddDownload").PerformClick();
        }

        private static void KeyDown(MainForm form, Keys keys)
        {
            Call(form, "OnKeyDown", new KeyEventArgs(keys));
        }

        private static bool[] Selection(ActiveDownloadsPanel panel)
        {
            return panel.DownloadBars.Select(bar => bar.IsSelected).ToArray();
        }

        [Fact]
        public void TypedLinksLandUnderTheirSaveNameOnceEach()
        {
            // A missing notice ends the test through PumpUntil's 30-second TimeoutException, not
            // by hanging.
            OnUiThread(() =>
            {
                using (var modals = new Modals())
                using (MainForm form = Open("files/first.bin"))
                {
                    // The save name goes into the filename box before the click, so only this bar
                    // gets it.
                    Type(form, "files/second.bin", "renamed.bin");
                    Type(form, "files/first.bin");
                    // The notice comes only after every bar has ended, so both files are complete
                    // on disk here.
                    PumpUntil(() => modals.Texts.Contains(Notice), "the notice");

                    // Two bars, not three: typing a link that is already in the list adds no
                    // second bar.
                    Assert.Equal(new[] { 100, 100 }, Panel(form).DownloadBars.Select(bar => bar.Progress));
                    Assert.Equal(TestServer.Content("first.bin"), File.ReadAllBytes(Path.Combine(Folder, "first.bin")));
                    Assert.Equal(TestServer.Content("second.bin"), File.ReadAllBytes(Path.Combine(Folder, "renamed.bin")));
                    // The save name replaces the link's own name; no copy under the original name
                    // is written.
                    Assert.False(File.Exists(Path.Combine(Folder, "second.bin")));
                }
            });
        }

        [Fact]
        public void ClipboardLinkDownloadsAndAnEmptyClipboardFails()
        {
            OnUiThread(() =>
            {
                using (var modals = new Modals())
                using (MainForm form = Open())
                {
                    Clipboard.SetText(Server.Root + "files/copied.bin");
                    Get<Button>(form, "btnDownloadClipboard").PerformClick();
                    // With the clipboard cleared, the button still adds a bar, with an empty link.
                    Clipboard.Clear();
                    Get<Button>(form, "btnDownloadClipboard").PerformClick();
                    PumpUntil(() => modals.Texts.Contains(Notice), "the notice");

                    Assert.Equal(TestServer.Content("copied.bin"), File.ReadAllBytes(Path.Combine(Folder, "copied.bin")));
                    // new Uri throws on the empty link, so BeginDownloadingFile calls Fail at once
                    // and the bar ends Failed, which is both completed and inactive.
                    DownloadBar failed = Panel(form).DownloadBars.Single(bar => bar.DownloadLocation == string.Empty);
                    Assert.True(failed.Completed && failed.IsInactive);
                }
            });
        }

        [Fact]
        public void ErrorLogShowsAtTheEndOfTheBatchOnlyWhileTicked()
        {
            OnUiThread(() =>
            {
                using (var modals = new Modals())
                {
                    // Any gone/ path gets 404, so this batch ends with one error.
                    using (MainForm form = Open("gone/first.bin"))
                    {
                        PumpUntil(() => modals.Texts.Contains(Notice), "the notice");
                        // The error log box opens after the notice; each entry holds the message,
                        // then the failing link on its own line.
                        Assert.Contains(Server.Root + "gone/first.bin", modals.Texts.Last());
                        // This unticked state is what must survive the restart below.
                        Get<CheckBox>(form, "chkShowErrorLog").Checked = false;
                    }
                    // As at exit and the next start.
                    Settings.Default.Save();
                    Settings.Default.Reload();
                    // Only dialogs from the second window count from here on.
                    modals.Texts.Clear();
                    using (MainForm form = Open())
                    {
                        Assert.False(Get<CheckBox>(form, "chkShowErrorLog").Checked);
                        Type(form, "gone/second.bin");
                        PumpUntil(() => modals.Texts.Contains(Notice), "the notice");
                        // Only the notice: the error from gone/second.bin still goes into the log,
                        // but no box shows it.
                        Assert.Equal(new[] { Notice }, modals.Texts);
                    }
                }
            });
        }

        [Fact]
        public void ClicksWithCtrlAndShiftMoveTheSelectionAndTheFullPathFollows()
        {
            OnUiThread(() =>
            {
                using (new Modals())
                using (MainForm form = Open("files/a.bin", "files/b.bin", "files/c.bin"))
                {
                    ActiveDownloadsPanel panel = Panel(form);
                    DownloadBar[] bars = panel.DownloadBars;
                    Label fullPath = Get<Label>(form, "lblFullPath");

                    // A plain click selects just that bar.
                    Click(bars[0]);
                    // The form reads Ctrl from the key state, so the key is really held on the X
                    // server during the click.
                    XKeys.Hold(() => Click(bars[1]), XKeys.Control);
                    Assert.Equal(new[] { true, true, false }, Selection(panel));
                    // A click on what the bar holds selects the bar.
                    XKeys.Hold(() => Click(Get<Label>(bars[2], "lblName")), XKeys.Shift);
                    Assert.Equal(new[] { true, true, true }, Selection(panel));
                    Click(bars[2]);
                    // A plain click drops every other selection.
                    Assert.Equal(new[] { false, false, true }, Selection(panel));
                    // lblFullPath follows the bar last clicked and ends with its link.
                    Assert.EndsWith(bars[2].DownloadLocation, fullPath.Text);
                }
            });
        }

        [Fact]
        public void CtrlUpAndDownWrapAroundAndCtrlCCopiesTheLink()
        {
            OnUiThread(() =>
            {
                using (new Modals())
                using (MainForm form = Open("files/a.bin", "files/b.bin", "files/c.bin"))
                {
                    ActiveDownloadsPanel panel = Panel(form);
                    // Starts from the middle bar, index 1.
                    Click(panel.DownloadBars[1]);

                    // Traced: Ctrl+Up moves from index 1 to 2, then wraps to 0; Ctrl+Down from 0
                    // wraps to 2. The keys are held on the X server as well as passed in the
                    // event.
                    XKeys.Hold(() => KeyDown(form, Keys.Control | Keys.Up), XKeys.Control, XKeys.Up);
                    Assert.Equal(new[] { false, false, true }, Selection(panel));
                    XKeys.Hold(() => KeyDown(form, Keys.Control | Keys.Up), XKeys.Control, XKeys.Up);
                    Assert.Equal(new[] { true, false, false }, Selection(panel));
                    XKeys.Hold(() => KeyDown(form, Keys.Control | Keys.Down), XKeys.Control, XKeys.Down);
                    Assert.Equal(new[] { false, false, true }, Selection(panel));
                    Assert.EndsWith(panel.DownloadBars[2].DownloadLocation, Get<Label>(form, "lblFullPath").Text);

                    // No keys are held here; Ctrl+C copies the selected bar's full link.
                    KeyDown(form, Keys.Control | Keys.C);
                    Assert.Equal(panel.DownloadBars[2].DownloadLocation, Clipboard.GetText());
                }
            });
        }

        [Fact]
        public void ClearButtonsAndDeleteTakeOutTheRightBars()
        {
            OnUiThread(() =>
            {
                using (new Modals())
                using (MainForm form = Open("files/done.bin", "gone/failed.bin"))
                {
                    ActiveDownloadsPanel panel = Panel(form);
                    // Waits until done.bin has finished and failed.bin has failed, so both count
                    // as inactive.
                    PumpUntil(() => panel.AllDownloadsCompleted, "both downloads to end");
                    foreach (string name in new[] { "a", "b", "c" })
                        Type(form, "slow/" + name);
                    Func<string[]> names = () => panel.DownloadBars.Select(bar => bar.DownloadLocation.Substring(Server.Root.Length)).ToArray();

                    // Done and failed bars both go, since IsInactive is true for each of them.
                    Get<Button>(form, "btnClearInactive").PerformClick();
                    Assert.Equal(new[] { "slow/a", "slow/b", "slow/c" }, names());
                    Click(panel.DownloadBars[0]);
                    // Only the clicked bar, slow/a, goes; the others keep downloading.
                    Get<Button>(form, "btnClearSelected").PerformClick();
                    Assert.Equal(new[] { "slow/b", "slow/c" }, names());
                    Click(panel.DownloadBars[1]);
                    // Delete works on the selected c because the click gave the list focus,
                    // through DownloadBar.OnClick.
                    KeyDown(form, Keys.Delete);
                    Assert.Equal(new[] { "slow/b" }, names());
                    // Running downloads go too; Clear All leaves an empty list.
                    Get<Button>(form, "btnClearAll").PerformClick();
                    Assert.Empty(names());
                }
            });
        }

        [Fact]
        public void AutoClearTakesOutCompletedBars()
        {
            OnUiThread(() =>
            {
                using (var modals = new Modals())
                using (MainForm form = Open())
                {
                    // Ticked before the downloads start, since each bar reads AutoClear only when
                    // its download finishes.
                    Get<CheckBox>(form, "chkAutoClear").Checked = true;
                    Type(form, "files/done.bin");
                    Type(form, "gone/failed.bin");
                    PumpUntil(() => modals.Texts.Contains(Notice), "the notice");

                    // Only the finished bar leaves. Fail does not dispose, so the failed bar
                    // stays.
                    Assert.Equal(Server.Root + "gone/failed.bin", Panel(form).DownloadBars.Single().DownloadLocation);
                    Assert.True(File.Exists(Path.Combine(Folder, "done.bin")));
                }
            });
        }

        [Fact]
        public void DestinationPickedInTheFolderDialogTakesTheNextDownloadsAndStays()
        {
            // Made inside the test folder, so it shows as a child of the dialog's starting node
            // and Dispose deletes it.
            string picked = Directory.CreateDirectory(Path.Combine(Folder, "picked")).FullName;
            OnUiThread(() =>
            {
                int dialogs = 0;
                // Expands the starting folder's node, selects its child named picked and presses
                // OK. This depends on the folder dialog being a form that holds a TreeView and a
                // button whose text is OK.
                Func<Form, bool> pickSubfolder = dialog =>
                {
                    var tree = dialog.Controls.OfType<TreeView>().Single();
                    tree.SelectedNode.Expand();
                    tree.SelectedNode = tree.SelectedNode.Nodes.Cast<TreeNode>().Single(node => node.Text == "picked");
                    dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                    return true;
                };
                // Only the first dialog is picked; for later ones ++dialogs is past 1, the answer
                // returns false and Modals closes them.
                using (var modals = new Modals(dialog => ++dialogs == 1 && pickSubfolder(dialog)))
                {
                    using (MainForm form = Open())
                    {
                        var label = Get<Label>(form, "lblPathPick");
                        // The label starts with the folder WindowTest set, since it reads the
                        // setting when built.
                        Assert.Equal(Folder, label.Text);
                        Click(label);
                        Assert.Equal(picked, label.Text);
                        // The second dialog is closed, which cancels it.
                        Click(label);
                        Assert.Equal(picked, label.Text);

                        Type(form, "files/next.bin");
                        PumpUntil(() => modals.Texts.Contains(Notice), "the notice");
                        // The next download already uses the picked folder.
                        Assert.True(File.Exists(Path.Combine(picked, "next.bin")));
                    }
                    Settings.Default.Save();
                    Settings.Default.Reload();
                    // A new window shows the picked folder after Save and Reload, so the choice
                    // persists.
                    using (MainForm form = Open())
                        Assert.Equal(picked, Get<Label>(form, "lblPathPick").Text);
                }
            });
        }
    }
}
