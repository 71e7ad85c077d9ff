/*
 * Drives a shown Form1 through its named controls, as a user would, and checks its status text,
 * its result list and the files that saving writes. SetUp gives each test a fresh temporary folder
 * with its own Desktop folder, which XDG_DESKTOP_DIR points at, and a new form. TearDown disposes
 * the form and deletes the folder. The helpers find controls by name anywhere in the form's
 * control tree, fill in inputs and press buttons with PerformClick. Picture boxes are clicked by
 * calling their protected OnClick through reflection. Folders are typed with backslashes and
 * turned back into forward-slash paths to read the files.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace Movie411.Tests
{

    /// <summary>
    /// One test a job of shared/JOBS.md, through a shown Form1 and its controls, with the stand-in
    /// sites of stubs/ answering (tests/run starts them). No path here may reach a MessageBox.
    /// </summary>
    [TestFixture]
    public class JobTests
    {

        Form1 form;
        string strTemp;

        [SetUp]
        public void SetUp()
        {

            // A random folder name keeps tests from reading files that an earlier test or run left
            // behind.
            this.strTemp = Path.Combine(Path.GetTempPath(), "movie411-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(this.strTemp, "Desktop"));
            // The save location starts on the Desktop, so every test gets one of its own.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(this.strTemp, "Desktop"));

            this.form = new Form1();
            this.form.Show();
            // Lets the messages queued by Show be handled before a test reads or sets any control.
            Application.DoEvents();

        }

        [TearDown]
        public void TearDown()
        {
            this.form.Dispose();
            // The recursive delete also removes any folder that a test's rename created next to
            // the ones it made.
            Directory.Delete(this.strTemp, true);
        }

        T Find<T>(string strName) where T : Control
        {
            // Find with true searches nested containers as well. Indexing [0] throws when no
            // control has that name, so a renamed control fails the test here.
            return (T)this.form.Controls.Find(strName, true)[0];
        }

        string Status()
        {
            // The first status strip item holds the message that the tests compare, such as "No
            // items found.".
            return Find<StatusStrip>("statusStrip1").Items[0].Text;
        }

        string[] Results()
        {
            return Find<ListBox>("lstResults").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        void Search(int intSite, string strTitle)
        {
            Find<ComboBox>("ddWebsite").SelectedIndex = intSite;
            Find<TextBox>("txtMovieTitle").Text = strTitle;
            // The site is chosen before the title is typed and Search is clicked. PerformClick
            // does nothing when the button cannot be selected, for example when it is disabled.
            Find<Button>("btnSearch").PerformClick();
        }

        /// <summary>
        /// A new folder under this test's temporary one, given the Windows way as a user types it
        /// here.
        /// </summary>
        string Folder(string strName)
        {
            Directory.CreateDirectory(Path.Combine(this.strTemp, strName));
            // For example, a folder at /tmp/movie411-abc/dvd comes back as \tmp\movie411-abc\dvd.
            // Local turns it back.
            return Path.Combine(this.strTemp, strName).Replace('/', '\\');
        }

        string Local(string strWindowsPath)
        {
            // Reverses Folder's conversion, so \tmp\x\dvd becomes /tmp/x/dvd for File and
            // Directory calls.
            return strWindowsPath.Replace('\\', '/');
        }

        void Save(int intResult, string strFolder)
        {
            Find<ListBox>("lstResults").SelectedIndex = intResult;
            Find<TextBox>("txtFilePath").Text = strFolder;
            Find<Button>("btnSave").PerformClick();
        }

        void ClickPicture(string strName)
        {
            // OnClick is protected, so reflection is the only way in. It raises Click without a
            // mouse and without the picture box needing focus.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<PictureBox>(strName), new object[] { EventArgs.Empty });
        }

        [Test]
        public void StartOpensOnTheFirstSiteAndTheDesktop()
        {
            Assert.AreEqual("Movie411 v1.4.0", this.form.Text);
            Assert.AreEqual(0, Find<ComboBox>("ddWebsite").SelectedIndex);
            // The start folder is the Desktop that SetUp pointed XDG_DESKTOP_DIR at, not the
            // user's own.
            Assert.AreEqual(Path.Combine(this.strTemp, "Desktop"), Find<TextBox>("txtFilePath").Text);
            Assert.IsTrue(this.form.Visible && !this.form.IsDisposed);
        }

        [Test]
        public void SearchListsEachSitesMatches()
        {

            Search(0, "big");
            CollectionAssert.AreEqual(new[] { "The Big Film", "The Big Film Returns" }, Results());
            Assert.AreEqual("Search results completed.", Status());

            // Index 2 is the IMDb site in these tests, and the uppercase query shows that matching
            // ignores case.
            Search(2, "BIG");
            CollectionAssert.AreEqual(new[] { "The Big Film", "Big Sky Country" }, Results());

            Search(1, "no such film");
            Assert.AreEqual(0, Results().Length);
            Assert.AreEqual("No items found.", Status());

            // A title of only spaces counts as empty and turns Search off.
            Find<TextBox>("txtMovieTitle").Text = "  ";
            Assert.IsFalse(Find<Button>("btnSearch").Enabled);

            // A failed download ends the search, with the title and Search turned back on.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                Search(0, "big");
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            Assert.AreEqual("Search results could not be loaded.", Status());
            Assert.IsTrue(Find<TextBox>("txtMovieTitle").Enabled && Find<Button>("btnSearch").Enabled);

        }

        [Test]
        public void PreviewShowsTheCoverAndTheLargeCoverLocksTheInputs()
        {

            Search(0, "big");
            Find<ListBox>("lstResults").SelectedIndex = 0;
            Assert.IsNotNull(Find<PictureBox>("pbCover").Image);
            Assert.IsTrue(Find<Button>("btnSave").Enabled);

            // Opening the large cover locks the list, the folder box and Save. Clicking the large
            // cover again unlocks them.
            ClickPicture("pbCover");
            Assert.IsTrue(Find<PictureBox>("pbCoverLarge").Visible);
            Assert.AreEqual(350, Find<PictureBox>("pbCoverLarge").Image.Width);
            Assert.IsFalse(Find<ListBox>("lstResults").Enabled || Find<TextBox>("txtFilePath").Enabled || Find<Button>("btnSave").Enabled);

            ClickPicture("pbCoverLarge");
            Assert.IsFalse(Find<PictureBox>("pbCoverLarge").Visible);
            Assert.IsTrue(Find<ListBox>("lstResults").Enabled && Find<Button>("btnSearch").Enabled && Find<Button>("btnSave").Enabled);

        }

        [Test]
        public void SaveFolderFillsInAnEmptyTitle()
        {

            // Worked example: "The.Big_Film (2001) [x]" gives "The Big Film", with dots and
            // underscores turned into spaces and the year and bracket part dropped.
            Find<TextBox>("txtFilePath").Text = @"\films\The.Big_Film (2001) [x]";
            Assert.AreEqual("The Big Film", Find<TextBox>("txtMovieTitle").Text);

            // A title that is already typed is kept when the folder changes.
            Find<TextBox>("txtMovieTitle").Text = "Night";
            Find<TextBox>("txtFilePath").Text = @"\films\Other.Film (2002)";
            Assert.AreEqual("Night", Find<TextBox>("txtMovieTitle").Text);

        }

        [Test]
        public void SaveWritesInfoAndCovers()
        {

            // Renaming is turned off so the folder keeps the name "dvd" and Info.txt can be read
            // from it afterwards.
            Find<CheckBox>("chkRename").Checked = false;

            string strFolder = Folder("dvd");
            Search(0, "big");
            Save(0, strFolder);
            Assert.AreEqual("Movie information file(s) saved successfully!", Status());
            string strInfo = File.ReadAllText(Local(strFolder) + "/Info.txt");
            StringAssert.StartsWith("The Big Film" + Environment.NewLine, strInfo);
            // The quotes and ampersand arrive HTML-encoded on the page and must come out as plain
            // characters in Info.txt.
            StringAssert.Contains("Synopsis" + Environment.NewLine + "========" + Environment.NewLine + "A small-town baker finds a map that leads to \"the big film\" & a fortune.", strInfo);
            StringAssert.Contains("Production Year: 1999", strInfo);
            StringAssert.Contains("Cast" + Environment.NewLine + "----" + Environment.NewLine + "Tom Baker", strInfo);
            foreach (string strCover in new[] { "/folder.jpg", "/folder_back.jpg" })
            {
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(Local(strFolder) + strCover))
                {
                    // The large covers, not the listed one.
                    Assert.AreEqual(350, image.Width);
                }
            }

            // An IMDb result carries no cover address, so its covers are left out here.
            Find<CheckBox>("chkFrontCover").Checked = false;
            Find<CheckBox>("chkBackCover").Checked = false;
            strFolder = Folder("imdb");
            Search(2, "quiet");
            Save(0, strFolder);
            strInfo = File.ReadAllText(Local(strFolder) + "/Info.txt");
            StringAssert.StartsWith("Quiet Waters" + Environment.NewLine, strInfo);
            StringAssert.Contains("Director: Nia Brook", strInfo);
            StringAssert.Contains("Plot Outline: A lighthouse keeper writes letters to nobody.", strInfo);

        }

        [Test]
        public void RenameNamesTheFolderVideoAndFilesTitleAndYear()
        {

            // Dots, an underscore and a bracket part in the folder name check that the rename
            // builds the name from the film, not from the folder.
            string strFolder = Folder("The.Big_Film (1999) [x]");
            File.WriteAllText(Local(strFolder) + "/movie.avi", "");
            Find<CheckBox>("chkRenameVideo").Checked = true;
            Find<CheckBox>("chkRenameFiles").Checked = true;
            Search(0, "big");
            Save(0, strFolder);

            // The renamed folder sits beside the original, which no longer exists under its old
            // name. The info file, both covers (numbered [1] and [2]) and the video all take the
            // title and year.
            string strRenamed = Path.Combine(this.strTemp, "The Big Film (1999)");
            CollectionAssert.AreEquivalent(new[] { "The Big Film (1999).txt", "The Big Film (1999) [1].jpg", "The Big Film (1999) [2].jpg", "The Big Film (1999).avi" }, Directory.GetFiles(strRenamed).Select(Path.GetFileName).ToArray());

            // A film whose page gives only a release date takes its year from it.
            Find<CheckBox>("chkRenameVideo").Checked = false;
            Search(0, "returns");
            // Only the folder name is checked for this film, and no video file is placed in it.
            Save(0, Folder("returns"));
            Assert.IsTrue(Directory.Exists(Path.Combine(this.strTemp, "The Big Film Returns (2003)")));

        }

        [Test]
        public void SaveOptionRules()
        {

            // With no details file there is nothing to rename by, so the rename option is turned
            // off.
            Find<CheckBox>("chkMovieDetails").Checked = false;
            Assert.IsFalse(Find<CheckBox>("chkRename").Enabled);

            Find<CheckBox>("chkFrontCover").Checked = false;
            Find<CheckBox>("chkBackCover").Checked = false;
            string strFolder = Folder("none");
            Search(0, "big");
            Save(0, strFolder);
            // With details, front cover and back cover all unticked, Save only asks for an option
            // and writes nothing to the folder.
            Assert.AreEqual("Please select a save option...", Status());
            Assert.AreEqual(0, Directory.GetFiles(Local(strFolder)).Length);

        }

        [Test]
        public void DesktopIsNotRenamed()
        {

            // The path is used exactly as the form shows it. Info.txt is looked for under that
            // unchanged Desktop path, so a rename of the Desktop folder would fail the test.
            string strDesktop = Find<TextBox>("txtFilePath").Text;
            Search(0, "big");
            Save(0, strDesktop);
            Assert.IsTrue(File.Exists(Path.Combine(strDesktop, "Info.txt")));

        }

    }

}
