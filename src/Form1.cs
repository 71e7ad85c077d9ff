/*
 * Searches online movie databases by title, lists the matches, previews a cover, and saves a
 * details text file and cover images into a chosen folder, optionally renaming the video file and
 * the folder after the movie. btnSearch_Click fills lstResults with Item objects whose strValue
 * packs source-specific data. Selecting one previews its cover and enables Save. btnSave_Click
 * then reads the selected Item and the ddWebsite index again to decide what to download. The
 * fields strHTML, strName and strYear carry page text and the title and year from the details step
 * to the later rename steps of the same save, so those steps use whatever the last details step
 * left there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;

namespace Movie411
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// One search result in the list box: strText is the visible label, strValue the data the
        /// other handlers split apart.
        /// </summary>
        public class Item
        {
            public string strText;
            /// <summary>
            /// For the first two sources this holds four fields joined by '|': a path key, the
            /// title, the full page URL and the cover image URL, so index 2 is the page and index 3
            /// the image after Split('|'). For the third source btnSearch_Click stores only the
            /// title id, with no '|'.
            /// </summary>
            public string strValue;

            /// <summary>
            /// ListBox uses ToString to draw each item, so this decides the text shown for a
            /// result.
            /// </summary>
            public override string ToString()
            {
                return this.strText;
            }
        }

        /// <summary>
        /// Shown in the window title and parsed with System.Version in Form1_Load, so it must stay
        /// in dotted numeric form.
        /// </summary>
        string strVersion = "1.4.0";
        /// <summary>
        /// Default names for the three saved files; btnSave_Click copies them into locals, so a
        /// rename option changes the name for one save only.
        /// </summary>
        string strFileDetails = "Info.txt";
        string strFileFront = "folder.jpg";
        string strFileBack = "folder_back.jpg";
        /// <summary>
        /// Sent with the search and version-check requests; the WebClient in btnSave_Click is
        /// created without this header.
        /// </summary>
        string strUserAgent = "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.2; WOW64; Trident/6.0)";
        /// <summary>
        /// Shared buffer: first the last downloaded page, then, after the details step, the cleaned
        /// text written to the info file.
        /// </summary>
        string strHTML = "";
        /// <summary>
        /// Set by the details step for the first two sources and read by every rename step to build
        /// "Name (Year)" file and folder names; empty until the first such step.
        /// </summary>
        string strName = "";
        string strYear = "";

        public Form1()
        {
            // Builds the designer controls before any of them is touched below.
            InitializeComponent();
            this.Text = "Movie411 v" + this.strVersion;
            // Replaces the Help cursor the designer gives this picture box.
            pbAbout.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Runs on the UI thread, so the download blocks the form until it returns. On any
        /// exception the catch sets a status and the code after it still turns the title box and
        /// Search back on.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {

            string strUrl = "";
            string strItemValue = "";
            string strItemText = "";
            string strItemImg = "";
            string strTemp = "";
            string strHost = "";

            // Old results are cleared first; with no selection left, the preview has nothing to
            // show until a new item is picked.
            lstResults.Items.Clear();

            pbCover.Visible = false;
            pbCover.Image = null;

            // WaitCursor because the synchronous download below freezes the window.
            Cursor.Current = Cursors.WaitCursor;
            toolStripStatusLabel1.Text = "Downloading search results...";

            txtMovieTitle.Enabled = false;
            btnSearch.Enabled = false;
            // Save stays off after the search too; only lstResults_SelectedIndexChanged turns it
            // back on once a result is picked.
            btnSave.Enabled = false;

            WebClient wc = new WebClient();
            // The user-agent header is added once and reused for the single request below.
            wc.Headers.Add("user-agent", this.strUserAgent);

            Regex r;
            MatchCollection mc;

            Item li;

            try
            {
                // Index 0 and 1 share one page layout on two hosts; index 2 is a different site
                // with its own URL and pattern.
                switch (ddWebsite.SelectedIndex)
                {
                    case 0:
                    case 1:

                        // Only the host differs between the first two sources; the path and
                        // parsing that follow are shared.
                        switch (ddWebsite.SelectedIndex)
                        {
                            case 0:
                                strHost = "http://www.dvdempire.com";
                                break;
                            case 1:
                                strHost = "http://www.adultdvdempire.com";
                                break;
                        }

                        // EscapeDataString percent-encodes the title, e.g. "Die Hard" becomes
                        // "Die%20Hard"; pageSize asks for up to 100 results on one page.
                        strUrl = strHost + "/AllSearch/Search?pageSize=100&q=" + Uri.EscapeDataString(txtMovieTitle.Text);

                        this.strHTML = wc.DownloadString(strUrl);

                        // Groups: 1 the rank, 2 the relative link after a whitespace, 3 the title
                        // attribute, 4 the image source. The lazy (.*?) groups stop at the next
                        // quote, so each match stays within one result tag.
                        r = new Regex(@"<span\sclass=""rank"">(.*?).</span><a\shref=""\s(.*?)""\sclass=""boxcover""\stitle=""(.*?)"".*><img\ssrc=""(.*?)"".*/>", RegexOptions.IgnoreCase);

                        mc = r.Matches(this.strHTML);

                        if (mc.Count > 0)
                        {

                            for (var i = 0; i < mc.Count; i++)
                            {

                                strTemp = mc[i].Groups[2].Value;
                                // Takes the text between the leading '/' and the last '/'. For
                                // "/12345/some-title.html", LastIndexOf gives 6 and Substring(1,
                                // 5) yields "12345". A link with only one slash gives a length of
                                // -1, which throws and lands in the catch.
                                strItemValue = strTemp.Substring(1, strTemp.LastIndexOf("/") - 1);

                                // The relative link becomes the absolute page URL that
                                // btnSave_Click downloads as strTemp[2].
                                strTemp = strHost + strTemp;

                                strItemText = mc[i].Groups[3].Value;
                                strItemImg = mc[i].Groups[4].Value;
                                // Only these two entities are decoded; any others stay in the
                                // title as written.
                                strItemText = strItemText.Replace("&#39;", "'");
                                strItemText = strItemText.Replace("&amp;", "&");

                                li = new Item();
                                li.strText = strItemText;
                                // Field order here must match the indexes read later: 2 for the
                                // page URL, 3 for the image.
                                li.strValue = strItemValue + "|" + strItemText + "|" + strTemp + "|" + strItemImg;
                                lstResults.Items.Add(li);

                            }

                            // Set after the loop, so the count of listed items is never shown,
                            // only completion.
                            toolStripStatusLabel1.Text = "Search results completed.";

                        }
                        else
                        {
                            toolStripStatusLabel1.Text = "No items found.";
                        }

                        break;

                    case 2:

                        // Same escaping as for the first two sources; the title is the only
                        // variable part of this URL.
                        strUrl = "http://www.imdb.com/find?s=tt&q=" + Uri.EscapeDataString(txtMovieTitle.Text);

                        this.strHTML = wc.DownloadString(strUrl);
                                                                                                                   
                        // Groups: 1 the href, 2 the image URL inside the onclick attribute, 3 the
                        // link text.
                        r = new Regex(@"<a\shref=""(.*?)""\sonclick=""\(new\sImage\(\)\).src='(.*?)';"">(.*?)</a>", RegexOptions.IgnoreCase);
                    
                        mc = r.Matches(this.strHTML);

                        if (mc.Count > 0)
                        {

                            // Starts at 1, so the first match is never listed; a page with exactly
                            // one match shows an empty list yet still reports completion.
                            for (var i = 1; i < mc.Count; i++)
                            {

                                strTemp = mc[i].Groups[1].Value;
                                // For an href "/title/X123/", the cut after "/title/" (7
                                // characters) gives "X123/", and the next line drops the final
                                // character, leaving "X123".
                                strItemValue = strTemp.Substring(strTemp.IndexOf("/title/")+7);
                                strItemValue = strItemValue.Substring(0,strItemValue.Length-1);

                                strItemText = mc[i].Groups[3].Value;
                                // Decodes only double and single quote entities in the link text.
                                strItemText = strItemText.Replace("&#x22;", "\"");
                                strItemText = strItemText.Replace("&#x27;", "'");

                                // Links whose text holds an img tag are skipped, so only text
                                // links become results.
                                if (strItemText.IndexOf("<img") == -1)
                                {
                                    li = new Item();
                                    li.strText = strItemText;
                                    // Only the id is stored here, so later code that looks for '|'
                                    // in this value finds none.
                                    li.strValue = strItemValue;
                                    lstResults.Items.Add(li);
                                }

                            }

                            toolStripStatusLabel1.Text = "Search results completed.";

                        }
                        else
                        {
                            toolStripStatusLabel1.Text = "No items found.";
                        }

                        break;

                    default:
                        // Reached only if no source is selected; Form1_Load sets index 0, and the
                        // list is a DropDownList, so it can't be emptied by typing.
                        toolStripStatusLabel1.Text = "No online database selected.";   
                        break;

                }
            }
            catch
            {
                // A failed download, or a result that the cuts above can't read, ends the search
                // here; the title and Search are turned back on below.
                toolStripStatusLabel1.Text = "Search results could not be loaded.";
            }

            // Runs after both the success and failure paths, so the form never stays locked after
            // a search.
            Cursor.Current = Cursors.Default;
            txtMovieTitle.Enabled = true;
            btnSearch.Enabled = true;

        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
        
            // The dialog result is ignored: on Cancel SelectedPath keeps its previous value, so
            // the text is set to that.
            folderBrowserDialog1.ShowDialog();
            // Assigning a different path fires txtFilePath_TextChanged, which may fill the title
            // from the folder name while the title is empty.
            txtFilePath.Text = folderBrowserDialog1.SelectedPath;

        }

        /// <summary>
        /// Runs up to five steps in fixed order: details, front cover, back cover, video rename,
        /// folder rename. Each has its own try/catch, so one failure shows a warning and the later
        /// steps still run.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;
            toolStripStatusLabel1.Text = "Saving files...";
            // Disabled for the duration of the save and turned back on at the end on both
            // branches.
            btnSave.Enabled = false;

            // One client is reused for every download in this save.
            WebClient wc = new WebClient();

            Item li;
            string[] strTemp;

            string strFilePath;
            string strCurrentFile;
            string strNewFile;
            string strAllowedFilter;
            // Each save starts from the default names; custom names replace them for this save
            // only.
            string strFileDetails = this.strFileDetails;
            string strFileFront = this.strFileFront;
            string strFileBack = this.strFileBack;

            #region buildInfo
            if (this.chkMovieDetails.Checked == true)
            {

                try
                {

                    // Every step reads the selection again; with nothing selected the step is
                    // skipped without a message.
                    li = lstResults.SelectedItem as Item;

                    if (li != null)
                    {

                        switch (this.ddWebsite.SelectedIndex)
                        {

                            case 0:
                            case 1:

                                strTemp = li.strValue.Split('|');
                                // Downloads the product page stored as the third packed field.
                                this.strHTML = wc.DownloadString(strTemp[2]);

                                // Keeps the text from the Synopsis heading up to the Bargains
                                // heading. If either is missing, IndexOf returns -1, Substring
                                // throws and the warning below is shown.
                                this.strHTML = this.strHTML.Substring(this.strHTML.IndexOf("<h2>Synopsis</h2>"));
                                this.strHTML = this.strHTML.Substring(0, this.strHTML.IndexOf("<h2>Bargains</h2>"));
                                this.strHTML = this.strHTML.Replace("\t", "");
                                this.strHTML = this.strHTML.Replace("&quot;", "\"");
                                this.strHTML = this.strHTML.Replace("&amp;", "&");
                                this.strHTML = this.strHTML.Replace("&nbsp;", " ");
                                // Headings become '^' markers with underlines. The markers survive
                                // the tag and blank-line removal below and are expanded into line
                                // breaks at the end, so "^^^Synopsis" turns into three line breaks
                                // and then the heading.
                                this.strHTML = this.strHTML.Replace("<h2>Synopsis</h2>", "^^^Synopsis" + Environment.NewLine + "========" + Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("<h2>Product Information</h2>", "^^Product Information" + Environment.NewLine + "===================");
                                this.strHTML = this.strHTML.Replace("<h2>Cast & Crew</h2>", "^^Cast & Crew" + Environment.NewLine + "===========");
                                this.strHTML = this.strHTML.Replace("<h2>Categories</h2>", "^^Categories" + Environment.NewLine + "==========" + Environment.NewLine );
                                this.strHTML = this.strHTML.Replace("<h3>Details</h3>", "^^Details" + Environment.NewLine + "-------" + Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("<h3>Features</h3>", "^^Features" + Environment.NewLine + "--------" + Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("<h3>Audio/Video</h3>", "^^Audio/Video" + Environment.NewLine + "-----------" + Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("<h3>Cast</h3>", "^^Cast" + Environment.NewLine + "----" + Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("<h3>Production</h3>", "^^Production" + Environment.NewLine + "----------" + Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("<h3>Director</h3>", "^^Director" + Environment.NewLine + "--------" + Environment.NewLine);
                                // These replacements build line structure before the tags are
                                // stripped: a strong label becomes its own line ending in ':', and
                                // the next two lines pull the value up beside the label.
                                this.strHTML = this.strHTML.Replace("Person\">", "Person\">" + Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("</a>,", "");
                                this.strHTML = this.strHTML.Replace("<strong>", Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("</strong>", ":");
                                this.strHTML = this.strHTML.Replace(":" + Environment.NewLine, ": ");
                                this.strHTML = this.strHTML.Replace(": " + Environment.NewLine, ": ");
                                this.strHTML = this.strHTML.Replace("<br />", Environment.NewLine);
                                // Removes every tag, including tags that span lines, via the
                                // (.|\n) alternation.
                                this.strHTML = Regex.Replace(this.strHTML, "<(.|\\n)*?>", string.Empty);
                                // Multiline makes ^ and $ match at each line, so every
                                // whitespace-only line is dropped, including the "\r" left by
                                // Windows line breaks.
                                this.strHTML = Regex.Replace(this.strHTML, "^\\s*$\\n", string.Empty, RegexOptions.Multiline);
                                // Expanded only now, after blank lines were removed, so the blank
                                // lines before each section survive.
                                this.strHTML = this.strHTML.Replace("^", Environment.NewLine);

                                this.strName = li.strText;
                                // Strips edition suffixes so the name used for renaming is the
                                // bare title, e.g. "Heat (Widescreen)" becomes "Heat".
                                this.strName = this.strName.Replace(" (Widescreen)", "");
                                this.strName = this.strName.Replace(" (Fullscreen)", "");
                                this.strName = this.strName.Replace(" (Blu-ray + UltraViolet)", "");
                                this.strName = this.strName.Replace(" (Blu-ray + DVD + Digital Copy)", "");

                                // Takes the four characters after "Production Year: ", which is 17
                                // characters long. If they don't parse as a number, the branch
                                // below reads the year from the release date instead.
                                this.strYear = this.strHTML.Substring(this.strHTML.IndexOf("Production Year: ") + 17, 4);

                                if (!IsNumeric(this.strYear))
                                {
                                    // This is the fallback when no numeric production year was
                                    // found. For a date written 05/12/2003, the first cut starts
                                    // after the first slash and ends at the line break, whatever
                                    // the width of day and month, and the next cut starts after
                                    // the second slash, leaving only the year.
                                    this.strYear = this.strHTML.Substring(this.strHTML.IndexOf("Released: ")+10);
                                    this.strYear = this.strYear.Substring(this.strYear.IndexOf("/")+1, this.strYear.IndexOf(Environment.NewLine)-this.strYear.IndexOf("/")-1);
                                    this.strYear = this.strYear.Substring(this.strYear.IndexOf("/")+1);
                                }

                                // The cleaned text begins with the line breaks from the "^^^"
                                // marker, so the title ends up on its own line above the sections.
                                this.strHTML = li.strText + this.strHTML;

                                break;

                            case 2:

                                // A value of the form "id|image" is cut to the id; a bare id, as
                                // btnSearch_Click stores it, is used whole by the else branch.
                                if (li.strValue.IndexOf("|") > 0)
                                {
                                    this.strHTML = wc.DownloadString("http://www.imdb.com/title/" + li.strValue.Substring(0, li.strValue.IndexOf("|")));
                                }
                                else
                                {
                                    this.strHTML = wc.DownloadString("http://www.imdb.com/title/" + li.strValue);
                                }

                                // Keeps the text from the Overview heading up to the FAQ heading;
                                // a missing heading makes Substring throw and shows the warning.
                                this.strHTML = this.strHTML.Substring(this.strHTML.IndexOf("<h3>Overview</h3>"));
                                this.strHTML = this.strHTML.Substring(0, this.strHTML.IndexOf("<h3>FAQ</h3>"));

                                // Tags are stripped before the newline handling, so the
                                // replacements below match plain text only.
                                this.strHTML = Regex.Replace(this.strHTML, "<(.|\\n)*?>", string.Empty);
                                // Turns bare "\n" into Environment.NewLine so the label patterns
                                // below, which all use Environment.NewLine, can match.
                                this.strHTML = this.strHTML.Replace("\n", Environment.NewLine);
                                this.strHTML = this.strHTML.Replace(Environment.NewLine + "more", "");
                                this.strHTML = this.strHTML.Replace(Environment.NewLine + " more", "");
                                this.strHTML = this.strHTML.Replace("...more", "");
                                this.strHTML = this.strHTML.Replace(Environment.NewLine + Environment.NewLine + Environment.NewLine, "");
                                // This must run before the "Plot Synopsis:" line below. Otherwise
                                // that line rewrites "Plot Synopsis:" + NewLine first, and the
                                // empty-synopsis placeholder no longer matches.
                                this.strHTML = this.strHTML.Replace("Plot Synopsis:" + Environment.NewLine + "This plot synopsis is empty. Add a synopsis" + Environment.NewLine, "");
                                this.strHTML = this.strHTML.Replace("&#38;", "& ");
                                this.strHTML = this.strHTML.Replace("&#160;", " ");
                                this.strHTML = this.strHTML.Replace("&nbsp;", " ");
                                // Joins items that were split around " / " onto one line separated
                                // by commas.
                                this.strHTML = this.strHTML.Replace(Environment.NewLine + " / " + Environment.NewLine, ", ");
                                // Headings get an underline of '=' of the same length, e.g. "Fun
                                // Stuff" has nine characters and nine '='.
                                this.strHTML = this.strHTML.Replace("Overview", "Overview" + Environment.NewLine + "========");
                                this.strHTML = this.strHTML.Replace(" Cast", Environment.NewLine + "Cast" + Environment.NewLine + "====");
                                this.strHTML = this.strHTML.Replace("Additional Details", "Additional Details" + Environment.NewLine + "==================");
                                this.strHTML = this.strHTML.Replace("Fun Stuff", "Fun Stuff" + Environment.NewLine + "=========");

                                // Each of these moves a label onto a fresh line and joins it with
                                // the value that followed on the next line, e.g. "Director:" +
                                // NewLine + "Name" becomes NewLine + "Director: Name".
                                this.strHTML = this.strHTML.Replace("Director:" + Environment.NewLine, Environment.NewLine + "Director: ");
                                this.strHTML = this.strHTML.Replace("Writers (WGA):" + Environment.NewLine, Environment.NewLine + "Writers (WGA): ");
                                this.strHTML = this.strHTML.Replace("Release Date: " + Environment.NewLine, Environment.NewLine + "Release Date: ");
                                this.strHTML = this.strHTML.Replace("Genre:" + Environment.NewLine, "Genre: ");
                                this.strHTML = this.strHTML.Replace("Tagline:" + Environment.NewLine, Environment.NewLine + "Tagline: ");
                                this.strHTML = this.strHTML.Replace("Plot Summary: " + Environment.NewLine, Environment.NewLine + "Plot Summary: ");
                                this.strHTML = this.strHTML.Replace("Plot Outline:" + Environment.NewLine, Environment.NewLine + "Plot Outline: ");
                                this.strHTML = this.strHTML.Replace("Plot Synopsis:" + Environment.NewLine, Environment.NewLine + "Plot Synopsis: ");
                                this.strHTML = this.strHTML.Replace("Plot Keywords:" + Environment.NewLine + Environment.NewLine, Environment.NewLine + "Plot Keywords: ");

                                this.strHTML = this.strHTML.Replace("User Comments:" + Environment.NewLine, Environment.NewLine + Environment.NewLine + "User Comments: ");
                                this.strHTML = this.strHTML.Replace(" (Cast overview, first billed only)  ", Environment.NewLine + "(Cast overview, first billed only)" + Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("-----------more...&#32;&#32;", Environment.NewLine + Environment.NewLine + Environment.NewLine);
                                this.strHTML = this.strHTML.Replace("Also Known As:", Environment.NewLine + "Also Known As: ");
                                // Drops lines that held only two spaces each.
                                this.strHTML = this.strHTML.Replace("  " + Environment.NewLine + "  " + Environment.NewLine, "");
                                this.strHTML = this.strHTML.Replace("Create a character page for:&#32;", Environment.NewLine);

                                this.strHTML = this.strHTML.Replace("MPAA: " + Environment.NewLine, "MPAA: ");
                                this.strHTML = this.strHTML.Replace("Parents Guide:" + Environment.NewLine, Environment.NewLine + "Parents Guide: ");
                                this.strHTML = this.strHTML.Replace("Runtime:" + Environment.NewLine, Environment.NewLine + "Runtime: ");
                                this.strHTML = this.strHTML.Replace("Country:" + Environment.NewLine, Environment.NewLine + "Country: ");
                                this.strHTML = this.strHTML.Replace("Language:" + Environment.NewLine, Environment.NewLine + "Language: ");
                                this.strHTML = this.strHTML.Replace("Color:" + Environment.NewLine, Environment.NewLine + "Color: ");
                                this.strHTML = this.strHTML.Replace("Aspect Ratio:" + Environment.NewLine, Environment.NewLine + "Aspect Ratio: ");
                                this.strHTML = this.strHTML.Replace("Sound Mix:" + Environment.NewLine, Environment.NewLine + "Sound Mix: ");
                                this.strHTML = this.strHTML.Replace("Certification:" + Environment.NewLine, Environment.NewLine + "Certification: ");

                                this.strHTML = this.strHTML.Replace("Filming Locations: " + Environment.NewLine + Environment.NewLine, Environment.NewLine + "Filming Locations: ");
                                this.strHTML = this.strHTML.Replace(Environment.NewLine + "MOVIEmeter: " + Environment.NewLine + Environment.NewLine + " ", Environment.NewLine + "MOVIEmeter: ");
                                // Removes a stray "why?" link line left from the stripped markup.
                                this.strHTML = this.strHTML.Replace(Environment.NewLine + "why?" + Environment.NewLine, "");

                                this.strHTML = this.strHTML.Replace("Company:" + Environment.NewLine, Environment.NewLine + "Company: ");
                                this.strHTML = this.strHTML.Replace("Trivia:" + Environment.NewLine, Environment.NewLine + "Trivia: ");
                                this.strHTML = this.strHTML.Replace("Goofs:" + Environment.NewLine, Environment.NewLine + "Goofs: ");
                                this.strHTML = this.strHTML.Replace("Quotes:" + Environment.NewLine, Environment.NewLine + "Quotes: ");
                                this.strHTML = this.strHTML.Replace("Movie Connections: " + Environment.NewLine, Environment.NewLine + "Movie Connections: ");
                                this.strHTML = this.strHTML.Replace("Soundtrack: " + Environment.NewLine, Environment.NewLine + "Soundtrack: ");

                                this.strHTML = this.strHTML.Replace(Environment.NewLine + " view trailer" + Environment.NewLine, "");

                                // The title is followed by two blank lines before the cleaned page
                                // text.
                                this.strHTML = li.strText + Environment.NewLine + Environment.NewLine + Environment.NewLine + this.strHTML;

                                break;

                        }

                        // Enabled is tested as well as Checked; pbCover_Click turns it off while
                        // the large cover is shown.
                        if (this.chkRenameFiles.Checked && this.chkRenameFiles.Enabled)
                        {
                            // For strName "Heat" and strYear "1995" this gives "Heat (1995).txt";
                            // cleanFileName drops characters such as ':' and '?', and keeps
                            // parentheses and spaces.
                            strFileDetails = cleanFileName(this.strName + " (" + this.strYear + ").txt");
                        }

                        StreamWriter sw;
                        // Joined with '/', which Windows accepts as a separator; CreateText
                        // overwrites an existing file of the same name.
                        sw = File.CreateText(this.txtFilePath.Text + "/" + strFileDetails);
                        sw.WriteLine(this.strHTML);
                        // Closed before the next step, so the file is complete even if a later
                        // step fails.
                        sw.Close();

                    }

                }
                catch
                {
                    // Covers download failures, missing headings and file write errors alike.
                    MessageBox.Show("Movie details could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            #endregion

            #region buildFront
            if (this.chkFrontCover.Checked == true)
            {
                try
                {

                    li = lstResults.SelectedItem as Item;
                    if (li != null)
                    {

                        // Same name as the info file with " [1].jpg" in place of ".txt".
                        if (this.chkRenameFiles.Checked && this.chkRenameFiles.Enabled)
                        {
                            strFileFront = cleanFileName(this.strName + " (" + this.strYear + ") [1].jpg");
                        }

                        switch (this.ddWebsite.SelectedIndex)
                        {

                            case 0:
                            case 1:

                                strTemp = li.strValue.Split('|');
                                // Every ".jpg" in the image URL is replaced with "h.jpg", e.g.
                                // "x.jpg" becomes "xh.jpg"; DownloadFile overwrites an existing
                                // file.
                                wc.DownloadFile(strTemp[3].Replace(".jpg", "h.jpg"), this.txtFilePath.Text + "/" + strFileFront);

                                break;

                            case 2:

                                // Takes the text after the first '|'. When there is none, IndexOf
                                // gives -1, the start becomes 0 and the whole strValue is passed.
                                wc.DownloadFile(li.strValue.Substring(li.strValue.IndexOf("|") + 1), this.txtFilePath.Text + "/" + strFileFront);

                                break;

                        }

                    }

                }
                catch
                {
                    MessageBox.Show("Front cover could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            #endregion

            #region buildBack
            if (this.chkBackCover.Checked == true)
            {
                try
                {

                    li = lstResults.SelectedItem as Item;
                    if (li != null)
                    {

                        if (this.chkRenameFiles.Checked && this.chkRenameFiles.Enabled)
                        {
                            // Same name with " [2].jpg".
                            strFileBack = cleanFileName(this.strName + " (" + this.strYear + ") [2].jpg");
                        }

                        switch (this.ddWebsite.SelectedIndex)
                        {

                            case 0:
                            case 1:

                                strTemp = li.strValue.Split('|');
                                // The image URL with ".jpg" replaced by "bh.jpg", e.g. "x.jpg"
                                // becomes "xbh.jpg".
                                wc.DownloadFile(strTemp[3].Replace(".jpg", "bh.jpg"), this.txtFilePath.Text + "/" + strFileBack);

                                break;

                            case 2:

                                break;

                        }

                    }

                }
                catch
                {
                    MessageBox.Show("Back cover could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            #endregion

            #region renameVideoFile
            // The video is renamed before the folder, because the folder step below moves the
            // directory that txtFilePath still names.
            if (this.chkRenameVideo.Checked && this.chkRenameVideo.Enabled)
            {
                try
                {

                    strFilePath = this.txtFilePath.Text;
                    strNewFile = cleanFileName(this.strName + " (" + this.strYear + ")");
                    // A '|'-separated pattern list that GetFiles splits into one directory search
                    // per pattern.
                    strAllowedFilter = "*.avi|*.mpg|*.mpeg|*.mp4|*.mkv|*.wmv|*.mov|*.3gp|*.mt2|*.m4v|*.mpe|*.m1s|*.mp2v|*.m2v|*.m2s|*.apple|*.qt|*.asf|*.rm|*.rmvb|*.ogm";

                    // Only the top folder is searched; videos in subfolders are never renamed.
                    string[] strResultFiles = GetFiles(strFilePath, strAllowedFilter, SearchOption.TopDirectoryOnly);

                    if (strResultFiles.Length > 0)
                    {

                        // Only the first file of the sorted list is renamed; any other video files
                        // stay as they are.
                        strCurrentFile = strResultFiles[0];
                        // Keeps the original extension, e.g. "heat.mkv" becomes "Heat (1995).mkv".
                        // File.Move throws if that name already exists, and the catch below
                        // reports it.
                        strNewFile = strFilePath + "\\" + strNewFile + Path.GetExtension(strCurrentFile);

                        File.Move(strCurrentFile, strNewFile);

                    }
                    else
                    {
                        MessageBox.Show("Video file was not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                catch
                {
                    MessageBox.Show("Video file could not be renamed or was not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion

            #region renameFolder
            if (this.chkRename.Checked && this.chkRename.Enabled)
            {
                try
                {

                    // The parent path with its trailing backslash, e.g. "C:\Movies\heat" gives
                    // "C:\Movies\". With no backslash, LastIndexOf gives -1 and the parent is
                    // empty.
                    strFilePath = this.txtFilePath.Text.Substring(0, this.txtFilePath.Text.LastIndexOf("\\") + 1);
                    strNewFile = cleanFileName(this.strName + " (" + this.strYear + ")");

                    // Skipped when the folder already has the target name, or when the save path
                    // is the desktop folder itself.
                    if (this.txtFilePath.Text != strFilePath + strNewFile && this.txtFilePath.Text != System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory))
                    {

                        // txtFilePath is not updated, so it keeps naming the old path after the
                        // move.
                        Directory.Move(this.txtFilePath.Text, strFilePath + strNewFile);
                        // The parent without its trailing backslash, e.g. "C:\Movies", so the next
                        // Browse starts there.
                        this.folderBrowserDialog1.SelectedPath = strFilePath.Substring(0, strFilePath.LastIndexOf("\\"));

                    }

                }
                catch (Exception ex)
                {
                    // Unlike the other steps, this one shows the exception message.
                    MessageBox.Show("Folder could not be renamed.\n\nERROR:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion

            // The success text depends only on the save boxes being ticked, not on whether each
            // step succeeded.
            if (this.chkMovieDetails.Checked == true || this.chkFrontCover.Checked == true || this.chkBackCover.Checked == true)
            {

                Cursor.Current = Cursors.Default;
                btnSave.Enabled = true;
                // Clearing the title fires txtMovieTitle_TextChanged, which disables Search and
                // clears the status, so the status is set after it. It also lets
                // txtFilePath_TextChanged fill in the title on the next folder change, since that
                // handler only acts while the title is empty.
                txtMovieTitle.Text = "";
                txtMovieTitle.Focus();
                toolStripStatusLabel1.Text = "Movie information file(s) saved successfully!";

            }
            else
            {
                btnSave.Enabled = true;
                // Nothing was saved, though the rename steps above may still have run.
                toolStripStatusLabel1.Text = "Please select a save option...";
            }

        }

        /// <summary>
        /// Fires on every selection change, including when the list is cleared before a search, so
        /// it must handle a null SelectedItem.
        /// </summary>
        private void lstResults_SelectedIndexChanged(object sender, EventArgs e)
        {

            toolStripStatusLabel1.Text = "";
            // Shown even before an image loads, so the white box appears as soon as any selection
            // changes.
            pbCover.Visible = true;

            Item li = lstResults.SelectedItem as Item;

            if (li != null)
            {

                string[] strTemp;

                switch (this.ddWebsite.SelectedIndex)
                {

                    case 0:

                        try
                        {
                            strTemp = li.strValue.Split('|');
                            // Load is synchronous and throws on a failed download; the catch then
                            // shows a placeholder image.
                            pbCover.Load(strTemp[3]);
                        }
                        catch
                        {
                            pbCover.Load("http://images.dvdempire.com/res/pm/nophoto_135.gif");
                        }
                        break;

                    case 1:

                        try
                        {
                            strTemp = li.strValue.Split('|');
                            pbCover.Load(strTemp[3]);
                        }
                        catch
                        {
                            pbCover.Load("http://images.dvdempire.com/res/pm/nophoto_135.gif");
                        }
                        break;

                    case 2:
                        // Only a value with '|' carries an image URL; a bare id gets a
                        // placeholder.
                        if(li.strValue.IndexOf("|") > 0)
                        {
                            pbCover.Load(li.strValue.Substring(li.strValue.IndexOf("|") + 1));
                        }
                        else
                        {
                            pbCover.Load("http://ia.imdb.com/media/imdb/01/I/37/58/83/10.gif");
                        }
                        break;

                }

                // Save is tied to having a selection; a cleared list leaves it off.
                btnSave.Enabled = true;

            }
            else
            {

                btnSave.Enabled = false;

            }

        }

        private void Form1_Load(object sender, EventArgs e)
        {

            // Setting the index fires ddWebsite_SelectedIndexChanged before the form is shown.
            this.ddWebsite.SelectedIndex = 0;
            this.pbCover.Visible = false;
            // Fires txtFilePath_TextChanged while the title is still empty; with a last path
            // segment of "Desktop" that handler leaves the title empty.
            this.txtFilePath.Text = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            this.txtMovieTitle.Focus();

            try
            {

                // Throws without name resolution, sending control to the catch that closes the
                // form; so does a failed download or an unparsable version string.
                System.Net.Dns.GetHostEntry("www.google.com");
                WebClient wc = new WebClient();
                wc.Headers.Add("user-agent", this.strUserAgent);

                string strCurVersion = wc.DownloadString("http://www.sample-studio.example/movie411/version.txt");

                System.Version curVersion = new System.Version(this.strVersion);
                System.Version newVersion = new System.Version(strCurVersion);

                // Version compares part by part, so "1.4.0" is older than "1.10.0" because 4 < 10,
                // unlike a plain string comparison.
                if (curVersion < newVersion)
                {

                    if (MessageBox.Show("Movie411 v" + strCurVersion + " is now available!\n\nWould you like to download it now?", "Update Available...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("http://www.sample-studio.example/movie411/?src=update");
                        // Closing from Load ends the form before it is shown.
                        Close();
                    }

                }

            }
            catch
            {
                MessageBox.Show("You must be connected to the internet to use this application.\n\nThe application will now close...", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }

            try
            {

                // Only tests whether this folder exists under SystemRoot; nothing else is checked.
                string dotNET35Path = System.Environment.GetEnvironmentVariable("SystemRoot") + @"\Microsoft.NET\Framework\v3.5";

                if(!System.IO.Directory.Exists(dotNET35Path))
                {

                    if (MessageBox.Show("Movie411 v" + this.strVersion + " requires the Microsoft .NET Framework v3.5 to be installed.\n\nWould you like to download it now?", "Microsoft .NET Framework Requirement...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("http://www.microsoft.com/downloads/details.aspx?displaylang=en&FamilyID=333325fd-ae52-4e35-b531-508d977d32a6");
                        Close();
                    }

                }

            }
            catch (Exception ex)
            {
                // Any exception in the check closes the form.
                MessageBox.Show("Microsoft .NET Framework directory could not be foun.\n\nERROR:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }

        }

        private void txtMovieTitle_TextChanged(object sender, EventArgs e)
        {

            toolStripStatusLabel1.Text = "";

            // Blank or whitespace-only titles keep Search off, e.g. "   " trims to "".
            if (txtMovieTitle.Text.Trim() != "")
            {
                btnSearch.Enabled = true;
            }
            else
            {
                btnSearch.Enabled = false;
            }

        }

        private void txtMovieTitle_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Keys.Return converts to '\r'. PerformClick does nothing while Search is disabled, so
            // Enter on a blank title has no effect.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                btnSearch.PerformClick();
            }

        }

        private void ddWebsite_SelectedIndexChanged(object sender, EventArgs e)
        {

            switch (this.ddWebsite.SelectedIndex)
            {
                
                case 0:
                    break;

                case 1:
                    break;

            }

        }

        /// <summary>
        /// While the large cover is shown, every input is disabled. pbCoverLarge_Click turns them
        /// all back on, chkRename only while the Info box is ticked.
        /// </summary>
        private void pbCover_Click(object sender, EventArgs e)
        {

            // Clicking the small box before a preview has loaded does nothing.
            if (pbCover.Image != null)
            {

                // pbCoverLarge was added to Controls before pbCover, so it is drawn over the left
                // part of the form.
                pbCoverLarge.Visible = true;

                ddWebsite.Enabled = false;
                txtMovieTitle.Enabled = false;
                btnSearch.Enabled = false;
                lstResults.Enabled = false;
                txtFilePath.Enabled = false;
                btnBrowse.Enabled = false;
                chkMovieDetails.Enabled = false;
                chkFrontCover.Enabled = false;
                chkBackCover.Enabled = false;
                chkRename.Enabled = false;
                chkRenameVideo.Enabled = false;
                chkRenameFiles.Enabled = false;
                btnSave.Enabled = false;

                Item li = lstResults.SelectedItem as Item;
                if (li != null)
                {

                    string[] strTemp;

                    switch (this.ddWebsite.SelectedIndex)
                    {

                        case 0:
                        case 1:
                        
                            try
                            {
                                strTemp = li.strValue.Split('|');
                                // Uses the same "h.jpg" URL as the front cover save, so the large
                                // view shows the image that Save would store.
                                pbCoverLarge.Load(strTemp[3].Replace(".jpg", "h.jpg"));
                            }
                            catch
                            {
                                pbCoverLarge.Load("http://cdn1a.dvdempire.org/res/pm/nophoto_135.gif");
                            }
                            break;

                        case 2:
                            if (li.strValue.IndexOf("|") > 0)
                            {
                                pbCoverLarge.Load(li.strValue.Substring(li.strValue.IndexOf("|") + 1));
                            }
                            else
                            {
                                pbCoverLarge.Load("http://ia.imdb.com/media/imdb/01/I/37/58/83/10.gif");
                            }
                            break;

                    }

                }

            }

        }

        private void pbCoverLarge_Click(object sender, EventArgs e)
        {

            pbCoverLarge.Visible = false;
            // Clearing the image means the next click downloads it again.
            pbCoverLarge.Image = null;

            ddWebsite.Enabled = true;
            txtMovieTitle.Enabled = true;
            lstResults.Enabled = true;
            txtFilePath.Enabled = true;
            btnBrowse.Enabled = true;
            chkMovieDetails.Enabled = true;
            chkFrontCover.Enabled = true;
            chkBackCover.Enabled = true;
            // Follows the Info box, the same rule chkMovieDetails_CheckedChanged keeps.
            chkRename.Enabled = chkMovieDetails.Checked;
            chkRenameVideo.Enabled = true;
            chkRenameFiles.Enabled = true;
            btnSave.Enabled = true;

            // Same rule as txtMovieTitle_TextChanged: Search is turned on only for a non-blank
            // title.
            if (txtMovieTitle.Text.Trim() != "")
            {
                btnSearch.Enabled = true;
            }

        }

        public static bool IsNumeric(object Expression)
        {

            bool isNum;
            double retNum;

            // NumberStyles.Any with the invariant culture accepts signs, decimals and thousands
            // separators, so "2003" and "1,99" both pass and "n/a" fails. Convert.ToString(null)
            // gives an empty string, which fails.
            isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);

            return isNum;

        }

        public static string cleanFileName(string filename)
        {

            // Null or empty input is returned as it is.
            if (!string.IsNullOrEmpty(filename))
            {

                // Union removes duplicates across the fixed list and the system's invalid path and
                // file name characters, plus the path separator. Since '/' and '\' are included,
                // the result can't name a subfolder.
                char[] invalidFileNameChars = "\"#%&*/:<>?\\{|}~".ToCharArray().Union(System.IO.Path.GetInvalidPathChars()).Union(System.IO.Path.GetInvalidFileNameChars()).Union(new[] { System.IO.Path.PathSeparator }).ToArray();

                foreach (char c in invalidFileNameChars)
                {
                    // Removes each character outright, e.g. "Alien: Resurrection?" becomes "Alien
                    // Resurrection".
                    filename = filename.Replace(c.ToString(), string.Empty);
                }

            }

            return filename;

        }

        /// <summary>
        /// Splits on a whole substring rather than a single character. For "a--b--c" split by "--",
        /// the match indexes are 1 and 4, giving "a", "b" and "c".
        /// </summary>
        string[] SplitByString(string testString, string split)
        {

            int count = 0;
            int startIndex = 0;
            // With a non-empty separator each match moves startIndex forward by at least one, so
            // there can be at most Length matches and this array can't overflow.
            int[] indicies = new int[testString.Length + 1];
            while (startIndex < testString.Length)
            {
                int index = testString.IndexOf(split, startIndex);
                if (index != -1)
                {
                    indicies[count++] = index;
                    // Searching resumes after the whole separator, so overlapping matches are not
                    // counted, e.g. "---" split by "--" finds one match.
                    startIndex = index + split.Length;
                }
                else
                    startIndex = testString.Length;
            }

            string[] result = new string[count + 1];
            // No match returns a single element holding the whole input.
            if (count == 0)
                result[0] = testString;
            else
            {
                count--;
                result[0] = testString.Substring(0, indicies[0]);
                for (int i = 0; i < count; i++)
                {
                    // Each middle piece runs from the end of one separator to the start of the
                    // next. For "a--b--c": Substring(1 + 2, 4 - 1 - 2) = "b".
                    result[i + 1] = testString.Substring(indicies[i] + split.Length, indicies[i + 1] - indicies[i] - split.Length);
                }
                // The piece after the last separator; a trailing separator gives an empty last
                // element, e.g. "a--" gives "a" and "".
                result[count + 1] = testString.Substring(indicies[count] + split.Length);
            }
            return result;

        }

        public static string[] GetFiles(string path, string searchPattern, System.IO.SearchOption searchOption)
        {
            // Directory.GetFiles takes one pattern at a time, so each '|'-separated pattern is
            // searched separately and the results are combined.
            string[] searchPatterns = searchPattern.Split('|');
            List<string> files = new List<string>();
            foreach (string sp in searchPatterns)
                files.AddRange(System.IO.Directory.GetFiles(path, sp, searchOption));
            // Sorting merges the per-pattern results into one order, e.g. "b.mkv" and "a.avi"
            // become "a.avi" first. A file matching two patterns appears once per pattern.
            files.Sort();
            return files.ToArray();
        }

        private void txtFilePath_Enter(object sender, EventArgs e)
        {

        }

        private void txtFilePath_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the whole path on each click, so typing replaces it.
            this.txtFilePath.SelectAll();
        }

        private void txtFilePath_TextChanged(object sender, EventArgs e)
        {

            // Only fills the title while it is empty; btnSave_Click clears the title after a
            // successful save so that the next folder can fill it.
            if (this.txtMovieTitle.Text == "")
            {

                string strTemp = this.txtFilePath.Text;

                // For "C:\Movies\The.Big_Heist (2001) [HD]" this leaves "The.Big_Heist (2001)
                // [HD]". A backslash at index 0 is not used for the cut.
                if (strTemp.LastIndexOf("\\") > 0)
                {
                    strTemp = strTemp.Substring(strTemp.LastIndexOf("\\") + 1);
                }

                // Cutting at "(" gives "The.Big_Heist "; a "(" at index 0 is ignored so the name
                // isn't cut to nothing.
                if (strTemp.IndexOf("(") > 0)
                {
                    strTemp = strTemp.Substring(0, strTemp.IndexOf("("));
                }

                // Same cut at "[" for names without a year, e.g. "Heist [HD]" becomes "Heist ".
                if (strTemp.IndexOf("[") > 0)
                {
                    strTemp = strTemp.Substring(0, strTemp.IndexOf("["));
                }

                strTemp = strTemp.Trim();

                // Text with no backslash to cut stays equal to the path and is not used; "Desktop"
                // is excluded so the default path leaves the title empty.
                if (strTemp != this.txtFilePath.Text && strTemp != "Desktop")
                {

                    // Dots and underscores become spaces, so the example ends as "The Big Heist";
                    // setting the title fires txtMovieTitle_TextChanged, which turns on Search.
                    strTemp = strTemp.Replace(".", " ");
                    strTemp = strTemp.Replace("_", " ");
                    this.txtMovieTitle.Text = strTemp;

                }

            }

        }

        private void pbAbout_Click(object sender, EventArgs e)
        {
            // Opens the address through the shell, which hands it to the default browser.
            System.Diagnostics.Process.Start("http://www.sample-studio.example");
        }

        private void chkMovieDetails_CheckedChanged(object sender, EventArgs e)
        {

            // The folder rename builds its name from strName and strYear, which only the details
            // step sets, so it is offered only while Info is ticked.
            if (this.chkMovieDetails.Checked == true)
            {
                this.chkRename.Enabled = true;
            }
            else
            {
                this.chkRename.Enabled = false;
            }

        }

    }

}
