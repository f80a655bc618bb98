/*
 * When the form is built, it fills a list with every http, https or ftp link in the clipboard's
 * text. OK stays disabled until a row is selected, and a double-click on a selected row closes the
 * form as OK.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ObriVex_Multi_Downloader
{
    /// <summary>
    /// Lists the web links found in the clipboard's text, to pick one.
    /// </summary>
    public partial class PickURLForm : Form
    {
        public PickURLForm()
        {
            InitializeComponent();

            // A match runs up to the first whitespace, quote or angle bracket, so a comma or full
            // stop right after a link stays part of it.
            foreach (Match m in Regex.Matches(Clipboard.GetText(), @"(https?|ftp)://[^\s""'<>]+", RegexOptions.IgnoreCase))
            {
                lstURLs.Items.Add(m.Value);
            }
        }

        public string SelectedURL
        {
            get { return (string)lstURLs.SelectedItem; }
        }

        private void lstURLs_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = lstURLs.SelectedIndex >= 0;
        }

        private void lstURLs_DoubleClick(object sender, EventArgs e)
        {
            if (lstURLs.SelectedIndex >= 0)
                DialogResult = DialogResult.OK;
        }
    }
}
