using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BelmeTor
{
    /// <summary>
    /// The Windows user events data source of the Data-Source Manager window: its type, table, polling
    /// frequency and the time from which events are read (start_ep, seconds since 1970). Opened empty
    /// from the data-source type list and with EventRequest (type, table, frequency, start_ep, id,
    /// dstype) from the window's list; saved to the connector service.
    /// </summary>
    public partial class WindowsUserEvents : Form
    {
        BelmeTor ds = null;
        public Dictionary<string, object> EventRequest = new Dictionary<string, object>();
        private static readonly HttpClient Client = new HttpClient();
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public WindowsUserEvents(BelmeTor d)
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            ds = d;
        }

        private void WindowsUserEvents_Load(object sender, EventArgs e)
        {
            if (!EventRequest.ContainsKey("id"))
                return;
            comboBoxMedatataType.SelectedItem = EventRequest["type"].ToString();
            textBoxCollectionName.Text = EventRequest["table"].ToString();
            textBoxFrequency.Text = EventRequest["frequency"].ToString();
            dateTimePickerStart.Value = Epoch.AddSeconds(long.Parse(EventRequest["start_ep"].ToString())).ToLocalTime();
        }

        private async void buttonSave_Click(object sender, EventArgs e)
        {
            if (comboBoxMedatataType.SelectedIndex == -1 || textBoxCollectionName.Text == "" || textBoxFrequency.Text == "")
            {
                labelTableType.ForeColor = comboBoxMedatataType.SelectedIndex == -1 ? Color.Red : Color.Black;
                labelCollectionName.ForeColor = textBoxCollectionName.Text == "" ? Color.Red : Color.Black;
                labelFrequency.ForeColor = textBoxFrequency.Text == "" ? Color.Red : Color.Black;
                return;
            }
            try
            {
                bool update = EventRequest.ContainsKey("id");
                EventRequest["dstype"] = "windows_user_events";
                EventRequest["type"] = comboBoxMedatataType.SelectedItem.ToString();
                EventRequest["table"] = textBoxCollectionName.Text;
                EventRequest["frequency"] = int.Parse(textBoxFrequency.Text);
                EventRequest["start_ep"] = (long)(dateTimePickerStart.Value.ToUniversalTime() - Epoch).TotalSeconds;
                EventRequest["OperationType"] = update ? "UPDATE" : "NEW";
                StringContent content = new StringContent(JsonConvert.SerializeObject(EventRequest, Formatting.Indented), Encoding.UTF8, "application/json");
                string url = BelmeTor.TARGETURL + "/windows_user_events/create-metadata/";
                HttpResponseMessage response = update ? await Client.PutAsync(url, content) : await Client.PostAsync(url, content);
                string output = JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
                if (output == "SUCCESS" || output == "UPDATED")
                {
                    ds.LoadDataSources();
                    MessageBox.Show(output == "SUCCESS" ? "Metadata added in MongoDB!" : "Metadata updated in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (output == "EXIST")
                    MessageBox.Show("Metadata already in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Problem in creating metadata in MongoDB!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
