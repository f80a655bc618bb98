/*
 * Exercises the webpage miner dialog against a fixed page set on Server, driving its controls by
 * name on the UI thread. The constructor puts two absolute and two root-relative links on that
 * page, mixing href and src attributes and upper- and lower-case names, so each test can check
 * ordering, resolution and filtering against the same input. Most tests go through Mine, which
 * fills the address, applies per-test settings, starts the miner and waits for it to close with OK
 * before returning the found links as root-relative paths. The rest cover the main form's page
 * download, picking an address from the clipboard, error recovery, and choices surviving a
 * settings save and reload.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using ObriVex_Multi_Downloader.Properties;
using Xunit;

namespace ObriVex_Multi_Downloader.Tests
{
    public class WebpageMinerTests : WindowTest
    {
        public WebpageMinerTests()
        {
            // The tests expect the two absolute links first, in page order, then the two relative
            // ones resolved under the same root.
            Server.Page = "<a href=\"" + Server.Root + "files/Report-2024.pdf\">report</a>"
                + "<img src=\"" + Server.Root + "img/photo.PNG\">"
                + "<a href=\"/docs/report.txt\">notes</a>"
                + "<img src=\"/files/logo.png\">";
        }

        /// <summary>Opens the miner, lets the test set it up, and mines the page.</summary>
        private string[] Mine(Action<WebpageMinerForm> setUp)
        {
            using (var miner = new WebpageMinerForm())
            {
                miner.Show();
                Get<TextBox>(miner, "txtAdress").Text = Server.Root + "page.html";
                setUp(miner);
                Get<Button>(miner, "btnBegin").PerformClick();
                // Begin returns before mining ends, so the UI thread is pumped until the miner
                // closes itself with OK.
                PumpUntil(() => miner.DialogResult == DialogResult.OK, "the page's links");
                // Stripping the root turns each resolved link into its path, e.g. Server.Root +
                // "files/logo.png" becomes "/files/logo.png", so InlineData can hold fixed
                // strings.
                return miner.LinksFound.Select(link => link.Replace(Server.Root, "/")).ToArray();
            }
        }

        /// <summary>
        /// Runs a page download from the main form: the handler fills in and starts the miner when
        /// it opens, and every link it finds is downloaded into Folder.
        /// </summary>
        [Fact]
        public void PageLinksComeAbsoluteFirstThenUnderTheSiteRootAndAllDownload()
        {
            OnUiThread(() =>
            {
                WebpageMinerForm miner = null;
                using (var modals = new Modals(dialog =>
                {
                    // Only the miner is handled here; the completion notices are read from
                    // modals.Texts.
                    if (!(dialog is WebpageMinerForm))
                        return false;
                    miner = (WebpageMinerForm)dialog;
                    // Typed without its scheme, which Begin puts in front.
                    Get<TextBox>(miner, "txtAdress").Text = Server.Root.Substring("http://".Length) + "page.html";
                    Get<Button>(miner, "btnBegin").PerformClick();
                    return true;
                }))
                using (var form = new MainForm())
                {
                    form.Show();
                    // A download that ended before the page's batch is not started again.
                    Get<TextBox>(form, "txtAddDownload").Text = Server.Root + "files/earlier.bin";
                    Get<Button>(form, "btnAddDownload").PerformClick();
                    // Remove succeeds only after the notice has appeared, and it also clears that
                    // notice, so the later wait on Contains needs a fresh notice from the page
                    // batch.
                    PumpUntil(() => modals.Texts.Remove("All downloads completed!"), "the first notice");
                    // With the file gone, the last assertion shows whether the earlier download
                    // was fetched again.
                    File.Delete(Path.Combine(Folder, "earlier.bin"));
                    Get<Button>(form, "btnPageDownload").PerformClick();
                    PumpUntil(() => modals.Texts.Contains("All downloads completed!"), "the notice");

                    // Relative links come back resolved to absolute addresses, so removing the
                    // root leaves bare paths.
                    Assert.Equal(new[] { "files/Report-2024.pdf", "img/photo.PNG", "docs/report.txt", "files/logo.png" },
                        miner.LinksFound.Select(link => link.Replace(Server.Root, "")));
                    Assert.Equal(TestServer.Content("logo.png"), File.ReadAllBytes(Path.Combine(Folder, "logo.png")));
                    Assert.Equal(TestServer.Content("Report-2024.pdf"), File.ReadAllBytes(Path.Combine(Folder, "Report-2024.pdf")));
                    Assert.False(File.Exists(Path.Combine(Folder, "earlier.bin")));
                }
            });
        }

        /// <summary>
        /// Without the full path only the file name is searched: "files" appears only in folder
        /// names and matches nothing, while "report" matches both Report-2024.pdf and report.txt
        /// unless case must match.
        /// </summary>
        [Theory]
        [InlineData("report", false, false, new[] { "/files/Report-2024.pdf", "/docs/report.txt" })]
        [InlineData("files", false, false, new string[0])]
        [InlineData("files", true, false, new[] { "/files/Report-2024.pdf", "/files/logo.png" })]
        [InlineData("Report", false, true, new[] { "/files/Report-2024.pdf" })]
        public void ContainsTermKeepsTheMatchingLinks(string term, bool fullPath, bool matchCase, string[] expected)
        {
            OnUiThread(() => Assert.Equal(expected, Mine(miner =>
            {
                Get<CheckBox>(miner, "chkFilterFilename").Checked = true;
                Get<TextBox>(miner, "txtName").Text = term;
                Get<CheckBox>(miner, "chkSearchFull").Checked = fullPath;
                Get<CheckBox>(miner, "chkMatchCase").Checked = matchCase;
            })));
        }

        [Fact]
        public void BuildFillsThePatternAndACustomPatternGivesItsLinkGroup()
        {
            OnUiThread(() =>
            {
                Assert.Equal(new[] { "/img/photo.PNG", "/files/logo.png" }, Mine(miner =>
                {
                    var pattern = Get<TextBox>(miner, "txtPattern");
                    Get<CheckBox>(miner, "chkUseCustom").Checked = true;
                    Get<CheckBox>(miner, "chkSrc").Checked = false;
                    // With only href left checked, Build writes a pattern for absolute href values
                    // (http, https or protocol-relative) that captures them in the Link group.
                    Get<Button>(miner, "btnBuildCurrent").PerformClick();
                    Assert.Equal(@"(href)=""(?<Link>(https*://|//)[^""]+)""", pattern.Text);
                    // This custom pattern yields the two img sources in page order, with the
                    // relative one resolved under the root.
                    pattern.Text = @"src=""(?<Link>[^""]+)""";
                }));
                // Without a Link group each match gives an empty link.
                Assert.Equal(new[] { "", "" }, Mine(miner =>
                {
                    Get<CheckBox>(miner, "chkUseCustom").Checked = true;
                    Get<TextBox>(miner, "txtPattern").Text = @"src=""[^""]+""";
                }));
            });
        }

        [Fact]
        public void PickedClipboardLinkBecomesTheAddress()
        {
            OnUiThread(() =>
            {
                // The listed candidates show that words other than addresses are dropped and the
                // trailing comma stays on the first address.
                Clipboard.SetText("first " + Server.Root + "a.html, then\n" + Server.Root + "b.html");
                using (new Modals(dialog =>
                {
                    var list = dialog.Controls.OfType<ListBox>().Single();
                    var ok = Get<Button>(dialog, "btnOK");
                    Assert.Equal(new[] { Server.Root + "a.html,", Server.Root + "b.html" }, list.Items.Cast<string>());
                    // OK stays disabled until an entry is selected.
                    Assert.False(ok.Enabled);
                    list.SelectedIndex = 1;
                    ok.PerformClick();
                    return true;
                }))
                using (var miner = new WebpageMinerForm())
                {
                    miner.Show();
                    Get<Button>(miner, "btnPickURL").PerformClick();
                    Assert.Equal(Server.Root + "b.html", Get<TextBox>(miner, "txtAdress").Text);
                }
            });
        }

        [Theory]
        [InlineData("gone.html", null)]
        [InlineData("page.html", "(src")]
        public void DeadAddressOrBadPatternEnablesTheFormAgainAndLogsTheError(string page, string pattern)
        {
            OnUiThread(() =>
            {
                using (var miner = new WebpageMinerForm())
                {
                    miner.Show();
                    Get<TextBox>(miner, "txtAdress").Text = Server.Root + page;
                    // With no pattern, the custom box is left alone, so only the address can fail;
                    // "(src" has an unclosed group and is not a valid regular expression.
                    if (pattern != null)
                    {
                        Get<CheckBox>(miner, "chkUseCustom").Checked = true;
                        Get<TextBox>(miner, "txtPattern").Text = pattern;
                    }
                    Get<Button>(miner, "btnBegin").PerformClick();
                    // The form disables itself while mining and must be enabled again even when
                    // mining fails.
                    Assert.False(miner.Enabled);
                    PumpUntil(() => miner.Enabled, "the form to come back");
                    // The failure is logged, and the dialog is not closed with OK.
                    Assert.True(Misc.HasError);
                    Assert.NotEqual(DialogResult.OK, miner.DialogResult);
                }
            });
        }

        [Fact]
        public void ChoicesComeBackWhenTheDialogOpensAgainAfterARestart()
        {
            OnUiThread(() =>
            {
                using (var miner = new WebpageMinerForm())
                {
                    miner.Show();
                    Get<TextBox>(miner, "txtAdress").Text = Server.Root + "page.html";
                    Get<CheckBox>(miner, "chkFilterFilename").Checked = true;
                    Get<TextBox>(miner, "txtName").Text = "logo";
                    Get<CheckBox>(miner, "chkSrc").Checked = false;
                    Get<CheckBox>(miner, "chkMatchCase").Checked = true;
                    miner.Close();
                }
                // As at exit and the next start.
                Settings.Default.Save();
                // Reloading reads back only what was saved, so the next form sees the persisted
                // values.
                Settings.Default.Reload();
                using (var miner = new WebpageMinerForm())
                {
                    // This form is never shown, so the saved choices are already in place once it
                    // has been constructed.
                    Assert.Equal(Server.Root + "page.html", Get<TextBox>(miner, "txtAdress").Text);
                    Assert.True(Get<CheckBox>(miner, "chkFilterFilename").Checked);
                    Assert.Equal("logo", Get<TextBox>(miner, "txtName").Text);
                    Assert.False(Get<CheckBox>(miner, "chkSrc").Checked);
                    Assert.True(Get<CheckBox>(miner, "chkMatchCase").Checked);
                    // The href box was never changed in the first form, yet it comes back checked
                    // next to the unchecked src box.
                    Assert.True(Get<CheckBox>(miner, "chkHref").Checked);
                }
            });
        }
    }
}
