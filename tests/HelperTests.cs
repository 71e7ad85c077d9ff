/*
 * Calls three static helpers of Form1 directly, without showing the form: file-name cleaning, the
 * numeric check, and listing files for several patterns at once.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace Movie411.Tests
{

    /// <summary>
    /// The static helpers that the save and rename jobs rest on.
    /// </summary>
    [TestFixture]
    public class HelperTests
    {

        [Test]
        public void CleanFileNameDropsEveryListedCharacter()
        {
            // The colon and the ampersand go, but the spaces on both sides of the ampersand stay,
            // which is why two spaces stand between Tom and Jerry.
            Assert.AreEqual("Tom  Jerry Go (1999)", Form1.cleanFileName("Tom & Jerry: Go (1999)"));
            Assert.AreEqual("What A Film", Form1.cleanFileName("\"What\" #A% F*i/l<m>?\\{|}~"));
        }

        [Test]
        public void IsNumericTakesAYearAndRefusesText()
        {
            Assert.IsTrue(Form1.IsNumeric("1999"));
            Assert.IsFalse(Form1.IsNumeric("===="));
        }

        [Test]
        public void GetFilesJoinsPatternsSortsAndRepeatsDoubleMatches()
        {

            string strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strFolder);
            foreach (string strFile in new[] { "b.avi", "a.mkv", "c.txt" })
            {
                File.WriteAllText(Path.Combine(strFolder, strFile), "");
            }

            // The three patterns are joined by "|". b.avi matches both *.avi and b.*, so it is
            // listed twice, c.txt matches none, and the expected list is sorted by file name.
            string[] strFound = Form1.GetFiles(strFolder, "*.avi|*.mkv|b.*", SearchOption.TopDirectoryOnly);

            Assert.AreEqual(new[] { "a.mkv", "b.avi", "b.avi" }, Array.ConvertAll(strFound, Path.GetFileName));
            Directory.Delete(strFolder, true);

        }

    }

}
