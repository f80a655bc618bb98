using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DorroTia.Enums;
using ObriVex_Multi_Downloader.Properties;

namespace ObriVex_Multi_Downloader
{
    /// <summary>
    /// One download in ActiveDownloadsPanel: the file's name over its progress.
    /// </summary>
    class DownloadBar : UserControl
    {
        private readonly Label lblName = new Label();
        private readonly ProgressBar pbProgress = new ProgressBar();
        private WebClient _webClient;
        private DownloadState _state = DownloadState.Waiting;
        private bool _isSelected;

        #region Constructor

        public DownloadBar()
        {
            Height = 40;
            Padding = new Padding(3);
            lblName.Dock = DockStyle.Top;
            lblName.AutoEllipsis = true;
            pbProgress.Dock = DockStyle.Fill;
            // Added first, so it is docked last and fills what the name leaves.
            Controls.Add(pbProgress);
            Controls.Add(lblName);
            lblName.Click += child_Click;
            pbProgress.Click += child_Click;
        }

        #endregion Constructor

        #region Events

        public event EventHandler SelectionChanging;
        public event EventHandler SelectedChanged;

        #endregion Events

        #region Methods

        public void BeginDownloadingFile(string URL)
        {
            DownloadLocation = URL;
            BeginDownloadingFile();
        }

        public void BeginDownloadingFile()
        {
            // A running download goes on; it is not started again.
            if (_state == DownloadState.Downloading)
                return;

            string fileName = string.IsNullOrEmpty(SaveName) ? Path.GetFileName(DownloadLocation) : SaveName;
            lblName.Text = fileName;
            pbProgress.Value = 0;
            SetState(DownloadState.Downloading);
            try
            {
                _webClient = new WebClient();
                _webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
                _webClient.DownloadFileCompleted += webClient_DownloadFileCompleted;
                _webClient.DownloadFileAsync(new Uri(DownloadLocation), Path.Combine(Settings.Default.DownloadDir, fileName));
            }
            catch (Exception ex)
            {
                Fail(ex.Message);
            }
        }

        /// <summary>
        /// Cancels the download if it runs, and takes the bar out of the list.
        /// </summary>
        public void StopDownload()
        {
            if (_state == DownloadState.Downloading)
                _webClient.CancelAsync();
            Dispose();
        }

        private void Fail(string message)
        {
            Misc.AddErrorLog(message, DownloadLocation);
            lblName.Text += " (failed)";
            SetState(DownloadState.Failed);
        }

        private void SetState(DownloadState state)
        {
            _state = state;
            UpdateColors();
        }

        private void UpdateColors()
        {
            // A light highlight, so the progress stays visible on a selected bar.
            BackColor = _isSelected ? Color.LightSteelBlue : SystemColors.Control;
            lblName.ForeColor = _state == DownloadState.Failed ? Color.Red : SystemColors.ControlText;
        }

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

        #endregion Methods

        #region Events Overrides

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The list takes the keys from here on (Delete, Ctrl+C), not the box typed in last.
            if (Parent != null)
                Parent.Focus();
            OnSelectionChanging();
            IsSelected = true;
        }

        private void child_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            pbProgress.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
        }

        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            // A cancelled download's bar was already taken out of the list by StopDownload.
            if (e.Cancelled)
                return;

            if (e.Error != null)
            {
                Fail(e.Error.Message);
            }
            else
            {
                pbProgress.Value = 100;
                SetState(DownloadState.Done);
                if (Settings.Default.AutoClear)
                    Dispose();
            }
        }

        #endregion Events Overrides

        #region Properties

        /// <summary>
        /// The web link of the file.
        /// </summary>
        public string DownloadLocation { get; set; }

        /// <summary>
        /// The name to save the file under; when empty, the link's file name is used.
        /// </summary>
        public string SaveName { get; set; }

        public int Progress
        {
            get { return pbProgress.Value; }
        }

        /// <summary>
        /// True once the download has ended, whether it succeeded or failed.
        /// </summary>
        public bool Completed
        {
            get { return _state == DownloadState.Done || _state == DownloadState.Failed; }
        }

        /// <summary>
        /// True whenever nothing is downloading: waiting, done or failed.
        /// </summary>
        public bool IsInactive
        {
            get { return _state != DownloadState.Downloading; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                UpdateColors();
                OnSelectedChanged();
            }
        }

        #endregion Properties
    }
}
