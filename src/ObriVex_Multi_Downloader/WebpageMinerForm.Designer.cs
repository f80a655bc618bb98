namespace ObriVex_Multi_Downloader
{
    partial class WebpageMinerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnBegin;
        private System.Windows.Forms.TextBox txtAdress;
        private System.Windows.Forms.TextBox txtPattern;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox chkFilterFilename;
        private System.Windows.Forms.CheckBox chkSrc;
        private System.Windows.Forms.CheckBox chkHref;
        private System.Windows.Forms.Button btnPickURL;
        private System.Windows.Forms.Button btnBuildCurrent;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox chkMatchCase;
        private System.Windows.Forms.CheckBox chkSearchFull;
        private System.Windows.Forms.GroupBox groupFilter;
        private System.Windows.Forms.CheckBox chkUseCustom;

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
            System.Windows.Forms.Label label1;
            System.Windows.Forms.GroupBox groupBox2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebpageMinerForm));
            this.chkSrc = new System.Windows.Forms.CheckBox();
            this.chkHref = new System.Windows.Forms.CheckBox();
            this.groupFilter = new System.Windows.Forms.GroupBox();
            this.chkSearchFull = new System.Windows.Forms.CheckBox();
            this.chkMatchCase = new System.Windows.Forms.CheckBox();
            this.chkFilterFilename = new System.Windows.Forms.CheckBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnBegin = new System.Windows.Forms.Button();
            this.txtAdress = new System.Windows.Forms.TextBox();
            this.txtPattern = new System.Windows.Forms.TextBox();
            this.btnPickURL = new System.Windows.Forms.Button();
            this.btnBuildCurrent = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.chkUseCustom = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            groupBox2.SuspendLayout();
            this.groupFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(73, 13);
            label1.TabIndex = 7;
            label1.Text = "Page Address";
            // 
            // groupBox2
            // 
            groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            groupBox2.Controls.Add(this.chkSrc);
            groupBox2.Controls.Add(this.chkHref);
            groupBox2.Location = new System.Drawing.Point(6, 67);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(299, 44);
            groupBox2.TabIndex = 17;
            groupBox2.TabStop = false;
            groupBox2.Text = "Is Amongst";
            // 
            // chkSrc
            // 
            this.chkSrc.AutoSize = true;
            this.chkSrc.Location = new System.Drawing.Point(67, 19);
            this.chkSrc.Name = "chkSrc";
            this.chkSrc.Size = new System.Drawing.Size(48, 17);
            this.chkSrc.TabIndex = 1;
            this.chkSrc.Text = "&SRC";
            this.toolTip.SetToolTip(this.chkSrc, "Assosiates with the source HTML attribute");
            this.chkSrc.UseVisualStyleBackColor = true;
            // 
            // chkHref
            // 
            this.chkHref.AutoSize = true;
            this.chkHref.Location = new System.Drawing.Point(6, 19);
            this.chkHref.Name = "chkHref";
            this.chkHref.Size = new System.Drawing.Size(55, 17);
            this.chkHref.TabIndex = 0;
            this.chkHref.Text = "&HREF";
            this.toolTip.SetToolTip(this.chkHref, "Assosiates with the hypertext reference HTML attribute");
            this.chkHref.UseVisualStyleBackColor = true;
            // 
            // groupFilter
            // 
            this.groupFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupFilter.Controls.Add(this.chkSearchFull);
            this.groupFilter.Controls.Add(this.chkMatchCase);
            this.groupFilter.Controls.Add(groupBox2);
            this.groupFilter.Controls.Add(this.chkFilterFilename);
            this.groupFilter.Controls.Add(this.txtName);
            this.groupFilter.Location = new System.Drawing.Point(12, 41);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.Size = new System.Drawing.Size(311, 117);
            this.groupFilter.TabIndex = 17;
            this.groupFilter.TabStop = false;
            this.groupFilter.Text = "Filters";
            // 
            // chkSearchFull
            // 
            this.chkSearchFull.AutoSize = true;
            this.chkSearchFull.Location = new System.Drawing.Point(59, 45);
            this.chkSearchFull.Name = "chkSearchFull";
            this.chkSearchFull.Size = new System.Drawing.Size(104, 17);
            this.chkSearchFull.TabIndex = 19;
            this.chkSearchFull.Text = "&Search Full Path";
            this.chkSearchFull.UseVisualStyleBackColor = true;
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.AutoSize = true;
            this.chkMatchCase.Location = new System.Drawing.Point(169, 45);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new System.Drawing.Size(83, 17);
            this.chkMatchCase.TabIndex = 18;
            this.chkMatchCase.Text = "&Match Case";
            this.toolTip.SetToolTip(this.chkMatchCase, "When checked, the contains term will be case sensitive");
            this.chkMatchCase.UseVisualStyleBackColor = true;
            // 
            // chkFilterFilename
            // 
            this.chkFilterFilename.AutoSize = true;
            this.chkFilterFilename.Location = new System.Drawing.Point(6, 18);
            this.chkFilterFilename.Name = "chkFilterFilename";
            this.chkFilterFilename.Size = new System.Drawing.Size(94, 17);
            this.chkFilterFilename.TabIndex = 16;
            this.chkFilterFilename.Text = "&Contains Term";
            this.chkFilterFilename.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(101, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(204, 20);
            this.txtName.TabIndex = 14;
            // 
            // btnBegin
            // 
            this.btnBegin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBegin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnBegin.Enabled = false;
            this.btnBegin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBegin.Location = new System.Drawing.Point(141, 237);
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Size = new System.Drawing.Size(88, 23);
            this.btnBegin.TabIndex = 6;
            this.btnBegin.Text = "Begin";
            this.btnBegin.UseVisualStyleBackColor = false;
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // txtAdress
            // 
            this.txtAdress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdress.Location = new System.Drawing.Point(85, 12);
            this.txtAdress.Name = "txtAdress";
            this.txtAdress.Size = new System.Drawing.Size(184, 20);
            this.txtAdress.TabIndex = 8;
            this.txtAdress.TextChanged += new System.EventHandler(this.txtAdress_TextChanged);
            // 
            // txtPattern
            // 
            this.txtPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPattern.Location = new System.Drawing.Point(15, 205);
            this.txtPattern.Name = "txtPattern";
            this.txtPattern.Size = new System.Drawing.Size(308, 20);
            this.txtPattern.TabIndex = 9;
            this.toolTip.SetToolTip(this.txtPattern, "(Advanced) The regular expression pattern to look up links in the HTML content");
            this.txtPattern.TextChanged += new System.EventHandler(this.txtPattern_TextChanged);
            // 
            // btnPickURL
            // 
            this.btnPickURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPickURL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnPickURL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPickURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPickURL.Location = new System.Drawing.Point(273, 12);
            this.btnPickURL.Name = "btnPickURL";
            this.btnPickURL.Size = new System.Drawing.Size(50, 20);
            this.btnPickURL.TabIndex = 18;
            this.btnPickURL.Text = "...";
            this.btnPickURL.UseVisualStyleBackColor = false;
            this.btnPickURL.Click += new System.EventHandler(this.btnPickURL_Click);
            // 
            // btnBuildCurrent
            // 
            this.btnBuildCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuildCurrent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnBuildCurrent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuildCurrent.Location = new System.Drawing.Point(273, 179);
            this.btnBuildCurrent.Name = "btnBuildCurrent";
            this.btnBuildCurrent.Size = new System.Drawing.Size(50, 20);
            this.btnBuildCurrent.TabIndex = 22;
            this.btnBuildCurrent.Text = "&Build";
            this.toolTip.SetToolTip(this.btnBuildCurrent, "Puts the pattern that the current filters build into the custom pattern box");
            this.btnBuildCurrent.UseVisualStyleBackColor = false;
            this.btnBuildCurrent.Click += new System.EventHandler(this.btnBuildCurrent_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(238)))), ((int)(((byte)(132)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(237, 237);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // chkUseCustom
            // 
            this.chkUseCustom.AutoSize = true;
            this.chkUseCustom.Location = new System.Drawing.Point(15, 182);
            this.chkUseCustom.Name = "chkUseCustom";
            this.chkUseCustom.Size = new System.Drawing.Size(135, 17);
            this.chkUseCustom.TabIndex = 21;
            this.chkUseCustom.Text = "Custom Regex &Pattern:";
            this.chkUseCustom.UseVisualStyleBackColor = true;
            this.chkUseCustom.CheckedChanged += new System.EventHandler(this.chkUseCustom_CheckedChanged);
            // 
            // WebpageMinerForm
            // 
            this.AcceptButton = this.btnBegin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(337, 272);
            this.Controls.Add(this.chkUseCustom);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPickURL);
            this.Controls.Add(this.btnBuildCurrent);
            this.Controls.Add(this.groupFilter);
            this.Controls.Add(this.txtPattern);
            this.Controls.Add(this.txtAdress);
            this.Controls.Add(label1);
            this.Controls.Add(this.btnBegin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WebpageMinerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Webpage Miner";
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            this.groupFilter.ResumeLayout(false);
            this.groupFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
