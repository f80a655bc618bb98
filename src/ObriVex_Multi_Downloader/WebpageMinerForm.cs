/*
 * Downloads a web page's HTML and pulls links out of it with regular expressions, handing them
 * back through LinksFound. The constructor restores the fields from the application settings, and
 * OnClosing writes them back. Begin normalizes the address, disables the form and starts an
 * asynchronous download. The completion handler either runs the custom pattern or runs the
 * full-link pass followed by the partial-link pass, then sets DialogResult to OK. Both built-in
 * patterns take their attribute names from the HREF and SRC boxes, and each failure goes through
 * SearchFailed, which re-enables the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ObriVex_Multi_Downloader
{
    public partial class WebpageMinerForm : Form
    {
        /// <summary>
        /// Collects links from every pass in the order found; duplicates are kept, and the list is
        /// never cleared between runs.
        /// </summary>
        private readonly List<string> _linksFound = new List<string>();

        public WebpageMinerForm()
        {
            InitializeComponent();
            LoadSettingsAndDefaults();
        }

        private void LoadSettingsAndDefaults()
        {
            txtAdress.Text = Properties.Settings.Default.LastWebpage;
            chkFilterFilename.Checked = Properties.Settings.Default.IsFilteringName;
            txtName.Text = Properties.Settings.Default.FilterName;
            chkHref.Checked = Properties.Settings.Default.HrefAttrib;
            chkSrc.Checked = Properties.Settings.Default.SrcAttrib;
            chkMatchCase.Checked = Properties.Settings.Default.MatchCase;
            chkSearchFull.Checked = Properties.Settings.Default.SearchFullPathForTerm;
            // Set after the HREF and SRC boxes because turning it on fires
            // chkUseCustom_CheckedChanged, which fills the pattern box from the attribute boxes
            // already restored.
            chkUseCustom.Checked = Properties.Settings.Default.UseCustomRegex;
        }



        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Only these fields are saved; the custom pattern text is not, and it is rebuilt
            // whenever the custom box becomes checked.
            Properties.Settings.Default.LastWebpage = txtAdress.Text;
            Properties.Settings.Default.IsFilteringName = chkFilterFilename.Checked;
            Properties.Settings.Default.FilterName = txtName.Text;
            Properties.Settings.Default.HrefAttrib = chkHref.Checked;
            Properties.Settings.Default.SrcAttrib = chkSrc.Checked;
            Properties.Settings.Default.MatchCase = chkMatchCase.Checked;
            Properties.Settings.Default.SearchFullPathForTerm = chkSearchFull.Checked;
            Properties.Settings.Default.UseCustomRegex = chkUseCustom.Checked;
        }

        private void txtAdress_TextChanged(object sender, EventArgs e)
        {
            btnBegin.Enabled = txtAdress.TextLength > 0;
        }

        private void btnPickURL_Click(object sender, EventArgs e)
        {
            using (var frm = new PickURLForm())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txtAdress.Text = frm.SelectedURL;
                }
            }
        }

        private void FixWebPageAdress()
        {
            txtAdress.Text = txtAdress.Text.Trim();
            bool schemeFound = Regex.IsMatch(txtAdress.Text, @"(https*|ftp)://", RegexOptions.IgnoreCase);
            if (!schemeFound)
            {
                txtAdress.Text = "http://" + txtAdress.Text;
            }
        }

        private void btnBegin_Click(object sender, EventArgs e)
        {
            FixWebPageAdress();
            Text = "Downloading Page...";
            // Keeps the fields fixed during the download, so the completion handler and
            // CompletePartialLink read the same settings and address; SearchFailed re-enables the
            // form.
            Enabled = false;
            // The WebClient is disposed at the end of the completed handler, not here, because the
            // download is still running when this method returns; only a failure to start disposes
            // it here.
            var webClient = new WebClient();
            webClient.DownloadStringCompleted += webClient_DownloadStringCompleted;
            try
            {
                // Returns at once, and the result arrives in webClient_DownloadStringCompleted; a
                // malformed address throws from the Uri constructor and is handled below.
                webClient.DownloadStringAsync(new Uri(txtAdress.Text));
            }
            catch (Exception ex)
            {
                webClient.Dispose();
                SearchFailed(ex.Message);
            }
        }

        private void webClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                try
                {
                    if (chkUseCustom.Checked)
                    {
                        FindLinksFromCustom(e.Result);
                    }
                    else
                    {
                        // Full links run first, so absolute links come before root-relative ones
                        // in LinksFound.
                        FindFullLinks(e.Result);
                        FindPartialLinks(e.Result);
                    }
                    // On a form shown with ShowDialog this closes it, and the caller then reads
                    // LinksFound.
                    DialogResult = DialogResult.OK;
                }
                catch (ArgumentException ex)
                {
                    // An invalid custom pattern is logged like a page that failed to download.
                    SearchFailed(ex.Message);
                }
            }
            else
            {
                SearchFailed(e.Error.Message);
            }

            ((WebClient)sender).Dispose();
        }

        /// <summary>
        /// Logs why the page gave no links, and hands the form back with its title.
        /// </summary>
        private void SearchFailed(string message)
        {
            Misc.AddErrorLog(message, txtAdress.Text);
            Enabled = true;
            Text = Application.ProductName;
        }

        private void FindFullLinks(string input)
        {
            string pattern = BuildFullLinkPattern();
            var r = new Regex(pattern, RegexOptions.IgnoreCase);
            MatchCollection mc = r.Matches(input);
            // Without Match Case both the link and the term are compared lowered, so the
            // Contains test below is case-insensitive. The link is stored as it was found.
            string term = chkMatchCase.Checked ? txtName.Text : txtName.Text.ToLower();

            foreach (Match m in mc)
            {
                // Protocol-relative links starting with // are stored as found, without a scheme.
                string link = m.Groups["Link"].Value;
                string searched = chkMatchCase.Checked ? link : link.ToLower();
                // An empty term is contained in every string, so in that case all links pass the
                // filter.
                if (chkFilterFilename.Checked)
                {
                    if (chkSearchFull.Checked)
                    {
                        if (searched.Contains(term))
                        {
                            _linksFound.Add(link);
                        }
                    }
                    else
                    {
                        // Path.GetFileName keeps what follows the last slash, query included: for
                        // .../img/Pic.JPG?v=2 with Match Case off, it tests pic.jpg?v=2.
                        string filename = Path.GetFileName(searched);
                        if (filename.Contains(term))
                        {
                            _linksFound.Add(link);
                        }
                    }
                }
                else
                {
                    _linksFound.Add(link);
                }
            }
        }

        private void FindLinksFromCustom(string input)
        {
            BuildFullLinkPattern();
            // IgnoreCase is always on here, so the custom pattern never matches by case.
            var r = new Regex(txtPattern.Text, RegexOptions.IgnoreCase);
            MatchCollection mc = r.Matches(input);

            foreach (Match m in mc)
            {
                // A pattern without a group named Link gives an empty Value for each match.
                string link = m.Groups["Link"].Value;
                // A link starting with '/' is treated as root-relative and completed against the
                // page address. An empty Link value is kept as it is.
                if (link.StartsWith("/"))
                {
                    _linksFound.Add(CompletePartialLink(link));
                }
                else
                {
                    _linksFound.Add(link);
                }
            }
        }

        private void FindPartialLinks(string input)
        {
            string pattern = BuildPartialLinkPattern();
            var r = new Regex(pattern, RegexOptions.IgnoreCase);
            MatchCollection mc = r.Matches(input);
            string term = chkMatchCase.Checked ? txtName.Text : txtName.Text.ToLower();

            foreach (Match m in mc)
            {
                // The filter tests the relative link before it is completed, so Search Full Path
                // looks at the path only and never at the host.
                string link = m.Groups["Link"].Value;
                string searched = chkMatchCase.Checked ? link : link.ToLower();
                if (chkFilterFilename.Checked)
                {
                    if (chkSearchFull.Checked)
                    {
                        if (searched.Contains(term))
                        {
                            _linksFound.Add(CompletePartialLink(link));
                        }
                    }
                    else
                    {
                        string filename = Path.GetFileName(searched);
                        if (filename.Contains(term))
                        {
                            _linksFound.Add(CompletePartialLink(link));
                        }
                    }
                }
                else
                {
                    _linksFound.Add(CompletePartialLink(link));
                }
            }
        }

        private string CompletePartialLink(string link)
        {
            return new Uri(new Uri(txtAdress.Text), link).AbsoluteUri;
        }

        private string BuildFullLinkPattern()
        {
            string attribs = string.Empty;
            if (chkHref.Checked && chkSrc.Checked)
            {
                attribs = @"href|src";
            }
            else if (chkHref.Checked)
            {
                attribs = @"href";
            }
            else if (chkSrc.Checked)
            {
                attribs = @"src";
            }

            // With both boxes checked the pattern starts (href|src)=; with neither, the group is
            // empty, so any double-quoted absolute value after = matches. No boundary precedes the
            // name, so data-src= also matches as src=.
            return @"(" + attribs + @")=""(?<Link>(https*://|//)[^""]+)""";
        }

        private string BuildPartialLinkPattern()
        {
            string attribs = string.Empty;
            if (chkHref.Checked && chkSrc.Checked)
            {
                attribs = @"href|src";
            }
            else if (chkHref.Checked)
            {
                attribs = @"href";
            }
            else if (chkSrc.Checked)
            {
                attribs = @"src";
            }

            // Needs one / followed by a non-slash, so //host links are left to the full pattern;
            // /img/a.png matches, while /a, with a single character after the slash, does not.
            return @"(" + attribs + @")=""(?<Link>/[^/][^""]+)""";
        }

        public string[] LinksFound
        {
            // Returns a copy, so callers cannot change the list.
            get { return _linksFound.ToArray(); }
        }

        private void txtPattern_TextChanged(object sender, EventArgs e)
        {
            // A non-empty custom pattern disables the filter group. The Contains Term and Match
            // Case filters are not applied to custom results at all.
            groupFilter.Enabled = txtPattern.TextLength == 0;
        }

        private void btnBuildCurrent_Click(object sender, EventArgs e)
        {
            // Only the full-link pattern is built, so root-relative links are not matched by it.
            txtPattern.Text = BuildFullLinkPattern();
        }

        private void chkUseCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseCustom.Checked)
            {
                txtPattern.Enabled = true;
                groupFilter.Enabled = false;
                // Replaces any pattern already typed; the text change also runs
                // txtPattern_TextChanged.
                txtPattern.Text = BuildFullLinkPattern();
            }
            else
            {
                txtPattern.Enabled = false;
                // The filters come back even if a pattern is still in the box.
                groupFilter.Enabled = true;
            }
        }
    }
}
