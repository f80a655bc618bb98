/*
 * Main window of the downloader, which feeds links into the ActiveDownloadsPanel and reports on
 * them. Links come from the text boxes, the clipboard or the page miner dialog, and each added
 * download starts tmrUpdate, which shows overall progress in the title bar until the panel reports
 * all downloads completed. The tray icon is visible only while the form is hidden, and the timer
 * uses that to choose between a balloon tip and a message box. Checkbox choices are written to
 * Settings at once and saved when the application exits.
 */
using DorroTia.Enums;
using DorroTia.Helpers;
using ObriVex_Multi_Downloader.Properties;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace ObriVex_Multi_Downloader
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            // Hooked before anything else so settings are saved and downloads stopped however the
            // application ends.
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            // Runs before InitializeComponent, so the download folder setting is already filled in
            // when the controls are built.
            AutoSetDownloadDir();
            InitializeComponent();
            // Set after InitializeComponent, where CheckedChanged is wired, so the handlers write
            // the loaded value straight back to Settings.
            chkAutoClear.Checked = Settings.Default.AutoClear;
            chkShowErrorLog.Checked = Settings.Default.ShowErrorLog;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode.Equals(Keys.Delete))
            {
                // Delete stops the selected downloads, which takes their bars out of the list.
                foreach (DownloadBar db in pnlActiveDownloads.SelectedDownloads)
                {
                    db.StopDownload();
                }
            }
            else if (KeyState.IsKeyPressed(Keys.Up) && KeyState.IsKeyPressed(Keys.ControlKey)) //select next download (move up)
            {
                // No files to select.
                if (pnlActiveDownloads.Controls.Count.Equals(0))
                    return;

                // Look through all of the files to see which one is selected. 
                // This will select the next one above the currently selected one
                int lastSelectedIndex = -1;
                // Scanning from the end finds the highest-index selected bar; the move goes to the
                // next higher index and wraps to 0, so with 3 bars and bar 2 selected, bar 0 is
                // picked.
                DownloadBar[] bars = pnlActiveDownloads.DownloadBars;
                for (int i = bars.Length - 1; i >= 0; i--)
                {
                    if (bars[i].IsSelected)
                    {
                        lastSelectedIndex = i;
                        break;
                    }
                }

                // Deselect all before moving the highlight to the new selected
                if (!KeyState.IsKeyPressed(Keys.ShiftKey))
                {
                    pnlActiveDownloads.DeSelectAllDownloads();
                }

                //If it didn't find a Current highlighted one. Start at the end
                if (lastSelectedIndex.Equals(-1))
                {
                    pnlActiveDownloads.SelectItem(bars.Length - 1);
                    pnlActiveDownloads.ScrollControlIntoView(bars[bars.Length - 1]);
                }
                else
                {
                    if (lastSelectedIndex + 1 < bars.Length)
                    {
                        pnlActiveDownloads.SelectItem(lastSelectedIndex + 1);
                        pnlActiveDownloads.ScrollControlIntoView(bars[lastSelectedIndex + 1]);
                    }
                    else //start over at the beginning
                    {
                        pnlActiveDownloads.SelectItem(0);
                        pnlActiveDownloads.ScrollControlIntoView(bars[0]);
                    }
                }
            }
            else if (KeyState.IsKeyPressed(Keys.Down) && KeyState.IsKeyPressed(Keys.ControlKey)) //select prev download (move down)
            {
                if (pnlActiveDownloads.Controls.Count.Equals(0))
                    return;

                // Scanning from the start finds the lowest-index selected bar; the move goes to
                // the next lower index and wraps to the last, so with 3 bars and bar 0 selected,
                // bar 2 is picked.
                int lastSelectedIndex = -1;
                DownloadBar[] bars = pnlActiveDownloads.DownloadBars;
                for (int i = 0; i < bars.Length; i++)
                {
                    if (bars[i].IsSelected)
                    {
                        lastSelectedIndex = i;
                        break;
                    }
                }

                // Deselect all before moving the highlight to the new selected
                if (!KeyState.IsKeyPressed(Keys.ShiftKey))
                {
                    pnlActiveDownloads.DeSelectAllDownloads();
                }

                //If it didn't find a Current highlighted one. Start at the bottom
                if (lastSelectedIndex.Equals(-1))
                {
                    pnlActiveDownloads.SelectItem(0);
                    pnlActiveDownloads.ScrollControlIntoView(bars[0]);
                }
                else
                {
                    if (lastSelectedIndex - 1 >= 0)
                    {
                        pnlActiveDownloads.SelectItem(lastSelectedIndex - 1);
                        pnlActiveDownloads.ScrollControlIntoView(bars[lastSelectedIndex - 1]);
                    }
                    else //Loop around to the highest
                    {
                        pnlActiveDownloads.SelectItem(bars.Length - 1);
                        pnlActiveDownloads.ScrollControlIntoView(bars[bars.Length - 1]);
                    }
                }
            }
            else if (e.KeyCode == Keys.C && e.Control) //Copy
            {
                // Only the first selected bar's location is copied, even when several are
                // selected.
                DownloadBar[] bars = pnlActiveDownloads.SelectedDownloads;
                if (bars.Length > 0)
                {
                    Clipboard.SetText(bars[0].DownloadLocation);
                }
            }
        }

        // Save user preferences/settings
        private void Application_ApplicationExit(object sender, System.EventArgs e)
        {
            // Settings are saved first, before the downloads are stopped and cleared.
            Settings.Default.Save();
            pnlActiveDownloads.StopAndClearAllDownloads();
        }

        // Sets download to default downloads folder (only when directory not already set by preferences)
        private static void AutoSetDownloadDir()
        {
            // Only an empty setting is filled. The profile's Downloads folder is tried before My
            // Downloads, and if neither exists the setting stays empty.
            if (Settings.Default.DownloadDir.Length == 0)
            {
                string userDir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                if (Directory.Exists(userDir + "\\Downloads"))
                {
                    Settings.Default.DownloadDir = userDir + "\\Downloads";
                }
                else if (Directory.Exists(userDir + "\\My Downloads"))
                {
                    Settings.Default.DownloadDir = userDir + "\\My Downloads";
                }
            }
        }

        private void btnClearInactive_Click(object sender, EventArgs e)
        {
            pnlActiveDownloads.ClearAllInactiveDownloads();
        }

        private void btnAddDownload_Click(object sender, EventArgs e)
        {
            // Uses the name from the filename box, which the link box fills in and the user may
            // edit.
            pnlActiveDownloads.AddDownload(txtAddDownload.Text, txtFilename.Text);
        }

        private void btnDownloadClipboard_Click(object sender, EventArgs e)
        {
            // Passes the clipboard text as is, with no save name, so the panel has to work out the
            // file name.
            pnlActiveDownloads.AddDownload(Clipboard.GetText());
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            pnlActiveDownloads.StopAndClearAllDownloads();
        }

        private void btnClearSelected_Click(object sender, EventArgs e)
        {
            pnlActiveDownloads.StopAndClearSelected();
        }

        private void btnDownloadClipboard_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is the button's Tag text followed by the current clipboard text, and it
            // is only replaced when that text differs from the one already set.
            string pendingToolTip = btnDownloadClipboard.Tag + "\n\n" + Clipboard.GetText();
            if (pendingToolTip != toolTip.GetToolTip(btnDownloadClipboard))
            {
                toolTip.SetToolTip(btnDownloadClipboard, pendingToolTip);
            }
        }

        //fill the file name box from the link (the button is disabled while either is empty)
        private void txtAddDownload_TextChanged(object sender, EventArgs e)
        {
            txtFilename.Text = Path.GetFileName(txtAddDownload.Text);
            btnAddDownload.Enabled = (txtAddDownload.TextLength > 0 && txtFilename.TextLength > 0);
        }

        private void txtFilename_TextChanged(object sender, EventArgs e)
        {
            btnAddDownload.Enabled = (txtAddDownload.TextLength > 0 && txtFilename.TextLength > 0);
        }

        private void btnPageDownload_Click(object sender, EventArgs e)
        {
            // The dialog is modal, and its links are read only on OK, before using disposes it.
            using (WebpageMinerForm minerForm = new WebpageMinerForm())
            {
                if (minerForm.ShowDialog() == DialogResult.OK)
                {
                    pnlActiveDownloads.AddDownloadRange(minerForm.LinksFound);
                }
            }
        }

        private void pnlActiveDownloads_SelectedChanged(object sender, EventArgs e)
        {
            DownloadBar[] bars = pnlActiveDownloads.SelectedDownloads;
            // With nothing selected the label keeps its previous text;
            // pnlActiveDownloads_ControlRemoved clears it once the selection is empty.
            if (bars.Length > 0)
                lblFullPath.Text = lblFullPath.Tag + " " + bars[0].DownloadLocation;
        }

        private void pnlActiveDownloads_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (pnlActiveDownloads.SelectedDownloads.Length.Equals(0))
            {
                lblFullPath.Text = string.Empty;
            }
        }

        //Shows the total progress in the title until all downloads are done
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms from the first added download on; the timer stops once all are
            // complete and starts again with the next added download.
            if (!pnlActiveDownloads.AllDownloadsCompleted)
            {
                this.Text = pnlActiveDownloads.TotalProgress + "% Complete";
            }
            else
            {
                tmrUpdate.Stop();

                // The icon is visible only while the form is hidden in the tray, so a hidden
                // window gets a balloon and a visible one gets a message box.
                if (notifyIcon.Visible)
                {
                    notifyIcon.ShowBalloonTip(5, "Done!", "All downloads completed!", ToolTipIcon.Info);
                }
                else
                {
                    MessageBox.Show("All downloads completed!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.Text = Application.ProductName;

                // The error log opens only if errors were recorded and the user chose to see it.
                if (Misc.HasError && Settings.Default.ShowErrorLog)
                {
                    Misc.ShowErrorLog();
                }
            }
        }

        private void pnlActiveDownloads_DownloadAdded(object sender, EventArgs e)
        {
            tmrUpdate.Start();
        }

        private void chkAutoClear_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.AutoClear = chkAutoClear.Checked;
        }

        private void chkShowErrorLog_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.ShowErrorLog = chkShowErrorLog.Checked;
        }

        private void btnMinimizeToTray_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Draws a filled, down-pointing triangle inset from the edges. On the 30 by 23
            // designer size its points are (6,6), (24,6) and (15,15), and they follow the button's
            // current size.
            e.Graphics.FillPolygon(Brushes.Black, new Point[]{new Point(6, 6)
                ,new Point(btnMinimizeToTray.Width - 6, 6),new Point(btnMinimizeToTray.Width / 2, btnMinimizeToTray.Height - 8)});
        }

        private void btnMinimizeToTray_Click(object sender, EventArgs e)
        {
            // Hiding the form and showing the icon go together; notifyIcon_MouseDoubleClick and
            // tsmiShow_Click undo both.
            this.Hide();
            notifyIcon.Visible = true;
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            notifyIcon.Visible = false;
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Raises ApplicationExit, so Application_ApplicationExit saves settings and stops the
            // downloads.
            Application.Exit();
        }

        private void tsmiClear_Click(object sender, EventArgs e)
        {
            // Does the same as the Clear All button, so downloads can be cleared from the tray
            // without showing the window.
            pnlActiveDownloads.StopAndClearAllDownloads();
        }

        private void tsmiShow_Click(object sender, EventArgs e)
        {
            this.Show();
            notifyIcon.Visible = false;
        }
    }
}
