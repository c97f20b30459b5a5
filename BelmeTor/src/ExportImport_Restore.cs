using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    /// <summary>
    /// The restore dialog of the Data-Source Manager window's top bar: a saved database backup file is
    /// chosen and sent to the connector service, which restores it; the window's lists then reload.
    /// </summary>
    public partial class ExportImport_Restore : Form
    {
        private static readonly HttpClient Client = new HttpClient();
        BelmeTor ds = null;

        public ExportImport_Restore(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    textBoxBackupFile.Text = dialog.FileName;
            }
        }

        private async void buttonRestore_Click(object sender, EventArgs e)
        {
            if (textBoxBackupFile.Text == "")
            {
                labelBackupFile.ForeColor = Color.Red;
                return;
            }
            labelBackupFile.ForeColor = Color.Black;
            try
            {
                string content = JsonConvert.SerializeObject(new Dictionary<string, object> { ["path"] = textBoxBackupFile.Text });
                HttpResponseMessage response = await Client.PostAsync(BelmeTor.TARGETURL + "/restore-backup/", new StringContent(content, Encoding.UTF8, "application/json"));
                JObject output = JObject.Parse(await response.Content.ReadAsStringAsync());
                if ((bool)output["success"])
                {
                    MessageBox.Show("Database restored successfully!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ds.LoadConnectors();
                    ds.LoadDataSources();
                }
                else
                    MessageBox.Show(output["reason"].ToString(), common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Restore\nTask : Restoring the database backup\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
