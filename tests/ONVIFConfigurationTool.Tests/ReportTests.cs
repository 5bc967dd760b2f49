/*
 * Checks Get Report on the Report tab, which saves the connected device's answers as an XML file
 * at the path accepted in the save dialog. GetReport opens the tab, clicks the button, accepts the
 * path and returns whichever dialog comes next; each test then waits for it to close, answers it,
 * or checks it for an error. Every test uses its own temp file with a GUID in its name. Element
 * finds report sections by local name anywhere in the file.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace ONVIFConfigurationTool.Tests
{
    /// <summary>
    /// The device report of the Report tab.
    /// </summary>
    public class ReportTests
    {
        /// <summary>Clicks Get Report, accepts path in the save dialog, and returns the next dialog.</summary>
        static Dialog GetReport(App app, string path)
        {
            app.Tab("tabPage_Report");
            app.Click("button_GetReport");
            Dialog save = Ui.WaitDialog();
            save.AcceptFile(path);
            // except: save stops the save dialog itself from being returned as the next one.
            return Ui.WaitDialog(except: save);
        }

        static XElement Element(XDocument doc, string name)
        {
            // The match ignores namespaces and takes the first element in document order; a
            // missing section throws with its name.
            foreach (XElement e in doc.Descendants())
                if (e.Name.LocalName == name)
                    return e;
            throw new Exception(name + " is not in the report");
        }

        [Fact]
        public void GetReportWritesTheDevicesAnswers()
        {
            // The GUID gives each run its own file, and finally deletes it even when an assertion
            // fails.
            string path = Path.Combine(Path.GetTempPath(), "onvif-report-" + Guid.NewGuid() + ".xml");
            try
            {
                using (var app = new App())
                {
                    app.Connect();
                    // Set just before the report, so the Manufacturer element shows the values are
                    // read at report time.
                    app.Device.State.Manufacturer = "Report Maker";
                    // The report needs many requests to the device, so the closing dialog gets the
                    // longer wait of 60.
                    GetReport(app, path).WaitClosed(60);
                    XDocument doc = XDocument.Load(path);
                    Assert.Equal("1.0", Element(doc, "ReportVersion").Value);
                    Assert.Equal("Report Maker", Element(doc, "Manufacturer").Value);
                    Assert.Equal("SC100-0000001", Element(doc, "SerialNumber").Value);
                    Assert.Contains("http://www.onvif.org/ver20/media/wsdl", Element(doc, "ServiceList").Value);
                    Assert.Contains("JpegStream", Element(doc, "ProfileList").ToString());
                    Assert.Contains("JpegStream", Element(doc, "ProfileList2").ToString());
                    Assert.Contains("ptznode_1", Element(doc, "PTZNodeList").ToString());
                    Assert.Contains("preset_1", Element(doc, "PTZPresetList").ToString());
                    Assert.Contains("rec_1", Element(doc, "GetRecordingsResponseItemList").ToString());
                    Assert.Contains("job_1", Element(doc, "GetRecordingJobsResponseItemList").ToString());
                    Assert.Contains("MotionAlarm", Element(doc, "EventProperties").ToString());
                    // The log records the report together with the device service address.
                    Assert.Contains("Get Report:" + app.Device.DeviceServiceUri, app.Text("richTextBox_Log"));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void GetReportOverwritesAConfirmedFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "onvif-report-" + Guid.NewGuid() + ".xml");
            // Creating the file first makes the save step raise the overwrite confirmation.
            File.WriteAllText(path, "old");
            try
            {
                using (var app = new App())
                {
                    app.Connect();
                    Dialog overwrite = GetReport(app, path);
                    overwrite.Click("OK");
                    // The file is polled until the new report's text has replaced "old".
                    Ui.WaitUntil(() => File.ReadAllText(path).Contains("Example Cameras"), "the report over the old file", 60);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void GetReportWithAWrongPasswordShowsTheAuthenticationMessage()
        {
            string path = Path.Combine(Path.GetTempPath(), "onvif-report-" + Guid.NewGuid() + ".xml");
            using (var app = new App())
            {
                app.Connect();
                app.Type("textBoxExt_AuthPassword", "wrong");
                Dialog msg = GetReport(app, path);
                // Another dialog may come before the authentication message; in that case the next
                // one is awaited, with the longer wait.
                if (msg.Text != TextFormatMgr.GetWord(WordId.MSGBOX_NEEDAUTH))
                    msg = Ui.WaitDialog(60, except: msg);
                Assert.Equal(TextFormatMgr.GetWord(WordId.MSGBOX_NEEDAUTH), msg.Text);
                msg.Click("OK");
                // After the authentication failure no report file is written.
                Assert.False(File.Exists(path));
            }
        }
    }
}
