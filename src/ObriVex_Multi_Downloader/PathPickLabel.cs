/*
 * Shows the saved download folder as its text and, on a click, opens a folder dialog that starts
 * at that folder. Only an OK writes the choice to both Settings.Default.DownloadDir and the label,
 * so a cancel changes neither.
 */
using System;
using System.Windows.Forms;
using ObriVex_Multi_Downloader.Properties;

namespace ObriVex_Multi_Downloader
{
    /// <summary>
    /// Shows the download folder; a click picks another one.
    /// </summary>
    class PathPickLabel : Label
    {
        public PathPickLabel()
        {
            Text = Settings.Default.DownloadDir;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            using (var dialog = new FolderBrowserDialog { SelectedPath = Settings.Default.DownloadDir })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.DownloadDir = dialog.SelectedPath;
                    Text = dialog.SelectedPath;
                }
            }
        }
    }
}
