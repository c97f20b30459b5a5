using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace BelmeTor
{
    /// <summary>
    /// The export dialog of the Data-Source Manager window's top bar: the data backup settings saved
    /// per collection (time key, frequency in hours, attempts, backup folder and type), read from the
    /// connector service. ADD opens ExportImport_DataBackup for one of the window's collections
    /// (list), EDIT opens it for the selected setting; after a save it calls load() again.
    /// </summary>
    public partial class ExportImport : Form
    {
        private static readonly HttpClient Client = new HttpClient();
        BelmeTor ds = null;
        /// <summary>The collections of the window's data sources.</summary>
        public List<string> list = new List<string>();

        public ExportImport(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath + "\\icon.ico");
            }
            catch { }
            ds = d;
        }

        private void ExportImport_Load(object sender, EventArgs e)
        {
            load();
        }

        /// <summary>Lists the saved backup settings, one row each, in the columns updateConfig reads.</summary>
        public async void load()
        {
            try
            {
                listViewBackupKeys.Items.Clear();
                HttpResponseMessage response = await Client.GetAsync(BelmeTor.TARGETURL + "/get-backupkeys/");
                int i = 1;
                foreach (JObject key in JArray.Parse(await response.Content.ReadAsStringAsync()))
                    listViewBackupKeys.Items.Add(new ListViewItem(new[] { (i++).ToString(), (string)key["collection"], (string)key["timekey"], (string)key["backupfrequency"], (string)key["attempts"], (string)key["backuppath"], (string)key["backuptype"] }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Export\nTask : Loading backup settings\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            ExportImport_DataBackup backup = new ExportImport_DataBackup(this);
            backup.collectionName = list;
            backup.ShowDialog();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (listViewBackupKeys.SelectedItems.Count == 0)
                return;
            ExportImport_DataBackup backup = new ExportImport_DataBackup(this);
            backup.updateConfig(listViewBackupKeys.SelectedItems[0], "UPDATE");
            backup.ShowDialog();
        }
    }
}
