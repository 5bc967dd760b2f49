/*
 * Checks that the main window opens with network adapters listed and its captions taken from the
 * word table, and that a word file beside the program replaces those words until the built-in ones
 * are loaded again.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ONVIFConfigurationTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithAdaptersAndWords()
        {
            using (var app = new App())
            {
                Assert.True(Ui.Run(() => app.Form.Visible));
                // Captions are compared with the default English words.
                Assert.Equal("Lorvolin ONVIF Configuration Tool", Ui.Run(() => app.Form.Text));
                ComboBox nic = app.Get<ComboBox>("comboBoxExt_NIC");
                Assert.NotEmpty(Ui.Run(() => nic.Items.Cast<object>().Select(o => o.ToString()).ToArray()));
                Assert.Equal("Search", app.Text("button_SearchDevice"));
                Assert.Equal("Add...", app.Text("button_AddDevice"));
                Assert.Equal("Device List", app.Text("groupBox_DeviceListArea"));
                Assert.Equal("Profiles", app.Text("tabPage_Profiles"));
                Assert.Equal("Get Report", app.Text("button_GetReport"));
                Assert.StartsWith("Model :", app.Text("labelExt_Model"));
            }
        }

        [Fact]
        public void AWordFileBesideTheProgramReplacesTheBuiltInWords()
        {
            // The file name carries the configured language number, so only the current language's
            // file is picked up.
            string path = Path.Combine(Application.StartupPath, "Word_" + GlobalSettings.AppConfig.LanguageNo + ".txt");
            // The file holds one valid override, an unknown key and a line with no '='; the last
            // two don't stop loading, and Remove keeps its built-in text.
            File.WriteAllLines(path, new[] { "Button_Search=Find", "NoSuchWord=x", "Button_Remove" });
            try
            {
                // LoadWord returns true when the file is found and read.
                Assert.True(GlobalSettings.WordCtrl.LoadWord());
                using (var app = new App())
                {
                    Assert.Equal("Find", app.Text("button_SearchDevice"));
                    Assert.Equal("Remove", app.Text("button_RemoveDevice"));
                }
            }
            finally
            {
                File.Delete(path);
                // The built-in words are restored in finally so that later tests see the default
                // captions.
                GlobalSettings.WordCtrl.LoadStaticWord();
            }
            // With the file gone, LoadWord reports false.
            Assert.False(GlobalSettings.WordCtrl.LoadWord());
        }
    }
}
