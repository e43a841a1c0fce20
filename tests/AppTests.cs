/*
 * Tests two VideoTrack dialogs. frmOptions must return its three folder paths after a save and a
 * load through a uniquely named file. frmAbout must fill its module grid with VideoTrack.exe in
 * the first row and zlib1.dll in the ninth. Controls and handlers are reached by their member
 * names.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VideoTrack;
using Xunit;

namespace Tests
{
    public class AppTests
    {
        [Fact]
        public void OptionDialogKeepsItsThreeFoldersAcrossSaveAndLoad()
        {
            string name = "options-" + Guid.NewGuid().ToString("N") + ".xml"; // not the user's options.xml
            frmOptions options = new frmOptions();
            Forms.Get<TextBox>(options, "tBMapFolder").Text = "/maps";
            Forms.Get<TextBox>(options, "tBLogFolder").Text = "/logs";
            Forms.Get<TextBox>(options, "tBVideoFolder").Text = "/videos";
            Forms.Call(options, "btnOk_Click", options, EventArgs.Empty);
            options.save(name);

            frmOptions loaded = new frmOptions();
            loaded.load(name);
            // Removes the test file from the per-user VideoTrack folder under ApplicationData,
            // where this test expects save to write it. The delete runs before the asserts, so a
            // failing assert leaves no file behind.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fukuro", "VideoTrack", name));
            Assert.Equal("/maps", loaded.MapFolderPath);
            Assert.Equal("/logs", loaded.TracklogFolderPath);
            Assert.Equal("/videos", loaded.VideoFolderPath);
        }

        [Fact]
        public void AboutDialogListsItsModules()
        {
            frmAbout about = new frmAbout();
            Forms.Call(about, "frmAbout_Load", about, EventArgs.Empty);
            DataGridView list = Forms.Get<DataGridView>(about, "dGVAbout");
            Assert.Equal("VideoTrack.exe", list.Rows[0].Cells[0].Value);
            // The second column only has to be non-empty, so no particular value is fixed.
            Assert.NotEqual("", list.Rows[0].Cells[1].Value);
            Assert.Equal("zlib1.dll", list.Rows[8].Cells[0].Value);
        }
    }
}
