/*
 * A form that, as soon as it loads, asks the user to pick one or more files and sends their paths
 * to the server's restore_backup endpoint. It sends only the paths as JSON, not the file contents.
 * The JSON goes to CommonVariables.TARGETURL through one static HttpClient. Any failure while
 * posting is shown in a message box.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
namespace BelmeTor
{
    public partial class BackupImport : Form
    {
        /// <summary>
        /// Keys that other code puts here before the dialog closes are sent along with "path".
        /// </summary>
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        private static readonly HttpClient httpClient = new HttpClient();
        public BackupImport()
        {
            InitializeComponent();
            try
            {
                // Replaces the icon loaded from resources with icon.ico from the startup folder;
                // if that file is missing or unreadable, the resource icon stays.
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }

        }

        private void BackupImport_Load(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        private async void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            List<Dictionary<string, string>> ColumnDetails = new List<Dictionary<string, string>>();

            foreach (var file in openFileDialog1.FileNames)
            {
                Dictionary<string, string> columnInfo = new Dictionary<string, string>();
                String[] filename = file.Split('\\');
                // The key is the text after the last backslash, so "C:\b\db1.dmp" gives
                // {"db1.dmp": "C:\b\db1.dmp"}. Each file gets its own dictionary, so two files
                // with the same name from different folders stay as separate entries.
                columnInfo[filename[filename.Length - 1]] = file;
                ColumnDetails.Add(columnInfo);
            }
            Request["path"] = ColumnDetails;

            try
            {
                string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);

                HttpResponseMessage response = await httpClient.PostAsync(CommonVariables.TARGETURL + "mongorestore/restore_backup/", new StringContent(jsonString, Encoding.UTF8, "application/json"));
                string responseString =await response.Content.ReadAsStringAsync();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Restore database\nTask : Restoring database backup \nError: " + ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

    }

}
