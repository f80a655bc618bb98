namespace ObriVex_Multi_Downloader
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblDestination;
            System.Windows.Forms.Label lblFileName;
            System.Windows.Forms.Label lblHtmlTarget;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.txtAddDownload = new System.Windows.Forms.TextBox();
            this.btnAddDownload = new System.Windows.Forms.Button();
            this.btnDownloadClipboard = new System.Windows.Forms.Button();
            this.btnClearInactive = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnClearSelected = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnPageDownload = new System.Windows.Forms.Button();
            this.btnMinimizeToTray = new System.Windows.Forms.Button();
            this.lblFullPath = new System.Windows.Forms.Label();
            this.chkAutoClear = new System.Windows.Forms.CheckBox();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.chkShowErrorLog = new System.Windows.Forms.CheckBox();
            this.txtFilename = new BSFControls.UserControls.FilenameTextbox();
            this.pnlActiveDownloads = new ObriVex_Multi_Downloader.ActiveDownloadsPanel();
            this.lblPathPick = new ObriVex_Multi_Downloader.PathPickLabel();
            lblDestination = new System.Windows.Forms.Label();
            lblFileName = new System.Windows.Forms.Label();
            lblHtmlTarget = new System.Windows.Forms.Label();
            this.cmsNotifyIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDestination
            // 
            lblDestination.AutoSize = true;
            lblDestination.Location = new System.Drawing.Point(12, 14);
            lblDestination.Name = "label1";
            lblDestination.Size = new System.Drawing.Size(60, 13);
            lblDestination.TabIndex = 2;
            lblDestination.Text = "Destination";
            // 
            // lblFileName
            // 
            lblFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblFileName.AutoSize = true;
            lblFileName.Location = new System.Drawing.Point(10, 340);
            lblFileName.Name = "lblFileName";
            lblFileName.Size = new System.Drawing.Size(63, 13);
            lblFileName.TabIndex = 12;
            lblFileName.Text = "Save Name";
            // 
            // lblHtmlTarget
            // 
            lblHtmlTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblHtmlTarget.AutoSize = true;
            lblHtmlTarget.Location = new System.Drawing.Point(12, 366);
            lblHtmlTarget.Name = "label2";
            lblHtmlTarget.Size = new System.Drawing.Size(53, 13);
            lblHtmlTarget.TabIndex = 14;
            lblHtmlTarget.Text = "Web Link";
            // 
            // txtAddDownload
            // 
            this.txtAddDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddDownload.Location = new System.Drawing.Point(78, 363);
            this.txtAddDownload.Name = "txtAddDownload";
            this.txtAddDownload.Size = new System.Drawing.Size(271, 20);
            this.txtAddDownload.TabIndex = 4;
            this.txtAddDownload.TextChanged += new System.EventHandler(this.txtAddDownload_TextChanged);
            // 
            // btnAddDownload
            // 
            this.btnAddDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnAddDownload.Enabled = false;
            this.btnAddDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddDownload.Location = new System.Drawing.Point(356, 361);
            this.btnAddDownload.Name = "btnAddDownload";
            this.btnAddDownload.Size = new System.Drawing.Size(88, 23);
            this.btnAddDownload.TabIndex = 5;
            this.btnAddDownload.Text = "&Download";
            this.btnAddDownload.UseVisualStyleBackColor = false;
            this.btnAddDownload.Click += new System.EventHandler(this.btnAddDownload_Click);
            // 
            // btnDownloadClipboard
            // 
            this.btnDownloadClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDownloadClipboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnDownloadClipboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownloadClipboard.Location = new System.Drawing.Point(174, 400);
            this.btnDownloadClipboard.Name = "btnDownloadClipboard";
            this.btnDownloadClipboard.Size = new System.Drawing.Size(156, 23);
            this.btnDownloadClipboard.TabIndex = 6;
            this.btnDownloadClipboard.Tag = "Downloads the file at the last copied URL, in your clipboard:";
            this.btnDownloadClipboard.Text = "Download From &Clipboard";
            this.btnDownloadClipboard.UseVisualStyleBackColor = false;
            this.btnDownloadClipboard.Click += new System.EventHandler(this.btnDownloadClipboard_Click);
            this.btnDownloadClipboard.MouseEnter += new System.EventHandler(this.btnDownloadClipboard_MouseEnter);
            // 
            // btnClearInactive
            // 
            this.btnClearInactive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearInactive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnClearInactive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearInactive.Location = new System.Drawing.Point(346, 272);
            this.btnClearInactive.Name = "btnClearInactive";
            this.btnClearInactive.Size = new System.Drawing.Size(98, 23);
            this.btnClearInactive.TabIndex = 7;
            this.btnClearInactive.Text = "Clear &Inactive";
            this.toolTip.SetToolTip(this.btnClearInactive, "Clear all inactive downloads. These include failed and completed downloads");
            this.btnClearInactive.UseVisualStyleBackColor = false;
            this.btnClearInactive.Click += new System.EventHandler(this.btnClearInactive_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearAll.Location = new System.Drawing.Point(273, 272);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(67, 23);
            this.btnClearAll.TabIndex = 9;
            this.btnClearAll.Text = "Clear &All";
            this.toolTip.SetToolTip(this.btnClearAll, "Stops all downloads and clears them from the list");
            this.btnClearAll.UseVisualStyleBackColor = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnClearSelected
            // 
            this.btnClearSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnClearSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearSelected.Location = new System.Drawing.Point(171, 272);
            this.btnClearSelected.Name = "btnClearSelected";
            this.btnClearSelected.Size = new System.Drawing.Size(96, 23);
            this.btnClearSelected.TabIndex = 10;
            this.btnClearSelected.Text = "Clear &Selected";
            this.toolTip.SetToolTip(this.btnClearSelected, "Stops selected downloads and clears them from the list");
            this.btnClearSelected.UseVisualStyleBackColor = false;
            this.btnClearSelected.Click += new System.EventHandler(this.btnClearSelected_Click);
            // 
            // btnPageDownload
            // 
            this.btnPageDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPageDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnPageDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageDownload.Location = new System.Drawing.Point(12, 400);
            this.btnPageDownload.Name = "btnPageDownload";
            this.btnPageDownload.Size = new System.Drawing.Size(156, 23);
            this.btnPageDownload.TabIndex = 15;
            this.btnPageDownload.Text = "Download From &Page...";
            this.toolTip.SetToolTip(this.btnPageDownload, "Download content from page using a simple mining tool");
            this.btnPageDownload.UseVisualStyleBackColor = false;
            this.btnPageDownload.Click += new System.EventHandler(this.btnPageDownload_Click);
            // 
            // btnMinimizeToTray
            // 
            this.btnMinimizeToTray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimizeToTray.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnMinimizeToTray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimizeToTray.Location = new System.Drawing.Point(414, 400);
            this.btnMinimizeToTray.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinimizeToTray.Name = "btnMinimizeToTray";
            this.btnMinimizeToTray.Size = new System.Drawing.Size(30, 23);
            this.btnMinimizeToTray.TabIndex = 18;
            this.toolTip.SetToolTip(this.btnMinimizeToTray, "Minimize to system tray");
            this.btnMinimizeToTray.UseVisualStyleBackColor = false;
            this.btnMinimizeToTray.Click += new System.EventHandler(this.btnMinimizeToTray_Click);
            this.btnMinimizeToTray.Paint += new System.Windows.Forms.PaintEventHandler(this.btnMinimizeToTray_Paint);
            // 
            // lblFullPath
            // 
            this.lblFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFullPath.AutoEllipsis = true;
            this.lblFullPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFullPath.Location = new System.Drawing.Point(12, 246);
            this.lblFullPath.Name = "lblFullPath";
            this.lblFullPath.Size = new System.Drawing.Size(432, 23);
            this.lblFullPath.TabIndex = 16;
            this.lblFullPath.Tag = "Full Path: ";
            this.lblFullPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkAutoClear
            // 
            this.chkAutoClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAutoClear.AutoSize = true;
            this.chkAutoClear.Location = new System.Drawing.Point(15, 305);
            this.chkAutoClear.Name = "chkAutoClear";
            this.chkAutoClear.Size = new System.Drawing.Size(128, 17);
            this.chkAutoClear.TabIndex = 17;
            this.chkAutoClear.Text = "&Auto Clear Completed";
            this.chkAutoClear.UseVisualStyleBackColor = true;
            this.chkAutoClear.CheckedChanged += new System.EventHandler(this.chkAutoClear_CheckedChanged);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 500;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cmsNotifyIcon;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "ObriVex Multi Downloader";
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // cmsNotifyIcon
            // 
            this.cmsNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShow,
            this.toolStripSeparator2,
            this.tsmiClear,
            this.toolStripSeparator1,
            this.tsmiExit});
            this.cmsNotifyIcon.Name = "cmsNotifyIcon";
            this.cmsNotifyIcon.Size = new System.Drawing.Size(181, 82);
            // 
            // tsmiShow
            // 
            this.tsmiShow.Name = "tsmiShow";
            this.tsmiShow.Size = new System.Drawing.Size(180, 22);
            this.tsmiShow.Text = "Show";
            this.tsmiShow.Click += new System.EventHandler(this.tsmiShow_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(180, 22);
            this.tsmiExit.Text = "Exit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiClear
            // 
            this.tsmiClear.Name = "tsmiClear";
            this.tsmiClear.Size = new System.Drawing.Size(180, 22);
            this.tsmiClear.Text = "Clear All Downloads";
            this.tsmiClear.Click += new System.EventHandler(this.tsmiClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // chkShowErrorLog
            // 
            this.chkShowErrorLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowErrorLog.AutoSize = true;
            this.chkShowErrorLog.Location = new System.Drawing.Point(149, 305);
            this.chkShowErrorLog.Name = "chkShowErrorLog";
            this.chkShowErrorLog.Size = new System.Drawing.Size(99, 17);
            this.chkShowErrorLog.TabIndex = 20;
            this.chkShowErrorLog.Text = "&Show Error Log";
            this.chkShowErrorLog.UseVisualStyleBackColor = true;
            this.chkShowErrorLog.CheckedChanged += new System.EventHandler(this.chkShowErrorLog_CheckedChanged);
            // 
            // txtFilename
            // 
            this.txtFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilename.Location = new System.Drawing.Point(78, 337);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(145, 20);
            this.txtFilename.TabIndex = 13;
            this.txtFilename.TextChanged += new System.EventHandler(this.txtFilename_TextChanged);
            // 
            // pnlActiveDownloads
            // 
            this.pnlActiveDownloads.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlActiveDownloads.AutoScroll = true;
            this.pnlActiveDownloads.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlActiveDownloads.Location = new System.Drawing.Point(12, 35);
            this.pnlActiveDownloads.Name = "pnlActiveDownloads";
            this.pnlActiveDownloads.Size = new System.Drawing.Size(432, 208);
            this.pnlActiveDownloads.TabIndex = 8;
            this.pnlActiveDownloads.SelectedChanged += new System.EventHandler(this.pnlActiveDownloads_SelectedChanged);
            this.pnlActiveDownloads.DownloadAdded += new System.EventHandler(this.pnlActiveDownloads_DownloadAdded);
            this.pnlActiveDownloads.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.pnlActiveDownloads_ControlRemoved);
            // 
            // lblPathPick
            // 
            this.lblPathPick.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPathPick.AutoEllipsis = true;
            this.lblPathPick.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.lblPathPick.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPathPick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPathPick.Location = new System.Drawing.Point(78, 9);
            this.lblPathPick.Name = "lblPathPick";
            this.lblPathPick.Size = new System.Drawing.Size(366, 23);
            this.lblPathPick.TabIndex = 3;
            this.lblPathPick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblPathPick, "Pick a directory to save the downloads to");
            // 
            // MainForm
            // 
            this.AcceptButton = this.btnAddDownload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(456, 435);
            this.Controls.Add(this.chkShowErrorLog);
            this.Controls.Add(this.btnMinimizeToTray);
            this.Controls.Add(this.btnPageDownload);
            this.Controls.Add(this.chkAutoClear);
            this.Controls.Add(this.lblFullPath);
            this.Controls.Add(lblHtmlTarget);
            this.Controls.Add(this.txtFilename);
            this.Controls.Add(lblFileName);
            this.Controls.Add(this.pnlActiveDownloads);
            this.Controls.Add(this.btnClearSelected);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnDownloadClipboard);
            this.Controls.Add(this.btnClearInactive);
            this.Controls.Add(this.btnAddDownload);
            this.Controls.Add(this.txtAddDownload);
            this.Controls.Add(this.lblPathPick);
            this.Controls.Add(lblDestination);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(472, 344);
            this.Name = "MainForm";
            this.Text = "ObriVex Multi Downloader";
            this.cmsNotifyIcon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PathPickLabel lblPathPick;
        private System.Windows.Forms.TextBox txtAddDownload;
        private System.Windows.Forms.Button btnAddDownload;
        private System.Windows.Forms.Button btnDownloadClipboard;
        private System.Windows.Forms.Button btnClearInactive;
        private ActiveDownloadsPanel pnlActiveDownloads;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnClearSelected;
        private System.Windows.Forms.ToolTip toolTip;
        private BSFControls.UserControls.FilenameTextbox txtFilename;
        private System.Windows.Forms.Button btnPageDownload;
        private System.Windows.Forms.Label lblFullPath;
        private System.Windows.Forms.CheckBox chkAutoClear;
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.Button btnMinimizeToTray;
        private System.Windows.Forms.ContextMenuStrip cmsNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem tsmiShow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.CheckBox chkShowErrorLog;
    }
}
