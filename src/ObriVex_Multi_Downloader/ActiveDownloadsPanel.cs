/*
 * Keeps a stack of DownloadBar controls docked to the top and treats them as one list: a new URL
 * becomes a bar that starts downloading, while a URL that already has a bar only selects that bar.
 * Each bar reports a pending selection change through SelectionChanging, and the panel clears the
 * other bars unless Ctrl or Shift is held, then relays SelectedChanged to its own listeners. Every
 * child must be a DownloadBar, since OnControlAdded and DownloadBars cast each one. The summary
 * properties read the bars through the DownloadBars snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorroTia.Helpers;

namespace ObriVex_Multi_Downloader
{
    class ActiveDownloadsPanel : Panel
    {
        private int _lastSelectedIndex = -1;

        #region Constructor

        public ActiveDownloadsPanel()
        {
            BorderStyle = BorderStyle.FixedSingle;

            // Lets the panel take focus, which it needs to receive the Delete key in OnKeyDown.
            SetStyle(ControlStyles.Selectable, true);
        }

        #endregion Constructor

        #region Events Overrides

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode.Equals(Keys.Delete))
            {
                // SelectedDownloads is a new array, so disposing a bar, which takes it out of
                // Controls, does not disturb this loop.
                foreach (var item in SelectedDownloads)
                {
                    item.StopDownload();
                    item.Dispose();
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            // The bar is hooked before it starts downloading, because both add methods call
            // Controls.Add first.
            var db = (DownloadBar)e.Control;
            db.SelectionChanging += downloadBar_SelectionChanging;
            db.SelectedChanged += downloadBar_SelectedChanged;
        }

        #endregion Events Overrides

        #region Events

        public event EventHandler SelectionChanging;
        public event EventHandler SelectedChanged;
        public event EventHandler DownloadAdded;

        #endregion Events

        #region Methods

        private void OnSelectionChanging()
        {
            if (SelectionChanging != null)
                SelectionChanging(this, EventArgs.Empty);
        }

        private void OnSelectedChanged()
        {
            if (SelectedChanged != null)
                SelectedChanged(this, EventArgs.Empty);
        }

        private void OnDownloadAdded()
        {
            if (DownloadAdded != null)
                DownloadAdded(this, EventArgs.Empty);
        }

        public void AddDownload(string URL, string saveName = null)
        {
            // URLs are compared as exact strings, so a URL that differs only in case or by a
            // trailing slash gets its own bar.
            foreach (var db in DownloadBars)
            {
                if (db.DownloadLocation == URL)
                {
                    // A duplicate leaves only the existing bar selected and raises no
                    // DownloadAdded.
                    DeSelectAllDownloads();
                    db.IsSelected = true;
                    return;
                }
            }

            var bar = new DownloadBar
            {
                Dock = DockStyle.Top,
                SaveName = saveName
            };

            Controls.Add(bar);
            bar.BeginDownloadingFile(URL);
            OnDownloadAdded();
        }

        public void AddDownloadRange(string[] links)
        {
            SuspendLayout();

            foreach (string link in links)
            {
                bool found = false;

                // DownloadBars is read again for each link, so a link repeated in the array
                // matches the bar made for its first copy and no second bar is added.
                foreach (var db in DownloadBars)
                {
                    if (link == db.DownloadLocation)
                    {
                        // Each match clears the selection first, so when several links already
                        // have bars only the last one stays selected; for links a and b both
                        // present, b's bar ends up selected.
                        DeSelectAllDownloads();
                        db.IsSelected = true;
                        found = true;
                    }
                }

                if (!found)
                {
                    var db = new DownloadBar {DownloadLocation = link, Dock = DockStyle.Top};
                    Controls.Add(db);
                }
            }

            // Only the bars that have not ended are started, which leaves the bars added just now;
            // a bar whose download already runs goes on, and a done or failed bar stays as it is.
            foreach (var db in DownloadBars)
            {
                if (!db.Completed)
                    db.BeginDownloadingFile();
            }

            ResumeLayout();
            // Raised even when every link already had a bar.
            OnDownloadAdded();
        }

        private void downloadBar_SelectionChanging(object sender, EventArgs e)
        {
            // With neither key held, a click leaves one bar selected; Shift adds to the selection
            // the same way Ctrl does and selects no range.
            if (!KeyState.IsKeyPressed(Keys.ControlKey) && !KeyState.IsKeyPressed(Keys.ShiftKey))
            {
                DeSelectAllDownloads();
            }
        }

        private void downloadBar_SelectedChanged(object sender, EventArgs e)
        {
            OnSelectedChanged();
        }

        public void DeSelectAllDownloads()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                // Uses as rather than a cast, so a child of another type is skipped here.
                var db = Controls[i] as DownloadBar;
                if (db != null)
                {
                    db.IsSelected = false;
                }
            }
        }

        public void ClearAllInactiveDownloads()
        {
            foreach (var db in DownloadBars)
            {
                if (db.IsInactive)
                {
                    db.StopDownload();
                }
            }
        }

        public void StopAndClearAllDownloads()
        {
            foreach (var db in DownloadBars)
            {
                db.StopDownload();
            }
        }

        public void StopAndClearSelected()
        {
            foreach (var db in SelectedDownloads)
            {
                db.StopDownload();
            }
        }

        public void SetLastSelectedIndex(int index)
        {
            _lastSelectedIndex = index;
        }

        /// <summary>
        /// The index is a position in Controls, and one outside 0 to Count - 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SelectItem(int index)
        {
            ((DownloadBar)Controls[index]).IsSelected = true;
        }

        #endregion Methods

        #region Properties

        public DownloadBar[] DownloadBars
        {
            get
            {
                // Builds a new array on each read, so callers get a snapshot that stays usable
                // while bars are removed.
                var items = new List<DownloadBar>();
                for (int i = 0; i < Controls.Count; i++)
                {
                    items.Add((DownloadBar)Controls[i]);
                }
                return items.ToArray();
            }
        }

        public DownloadBar[] SelectedDownloads
        {
            get
            {
                var items = new List<DownloadBar>();
                foreach (var file in DownloadBars)
                {
                    if (file.IsSelected) items.Add(file);
                }
                return items.ToArray();
            }
        }

        public bool AllDownloadsCompleted
        {
            get
            {
                // An empty panel counts as all completed.
                foreach (var bar in DownloadBars)
                {
                    if (!bar.Completed)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public int TotalProgress
        {
            get
            {
                // Averages the bars' Progress and rounds half up: bars at 50 and 75 give 125 / 2 =
                // 62.5, and 62.5 + 0.5 truncates to 63.
                float value = 0;
                DownloadBar[] db = DownloadBars;
                foreach (var d in db)
                {
                    value += d.Progress;
                }

                // With no bars there is nothing to average, so the progress is 0.
                return db.Length == 0 ? 0 : (int)((value / db.Length) + 0.5);
            }
        }

        public bool HasActiveDownload
        {
            get
            {
                // False on an empty panel, and true as soon as one bar is not inactive.
                foreach (var db in DownloadBars)
                {
                    if (!db.IsInactive)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion Properties
    }
}
