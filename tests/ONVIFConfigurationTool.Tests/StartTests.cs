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
    }
}
