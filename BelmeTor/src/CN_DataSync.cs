/*
 * A form for entering the IP address of the data_sync connector, testing that host and saving the
 * address to the server. Callers set IP_address, which Load copies into the textbox, and may set
 * OperationType to "UPDATE" to get a PUT instead of a POST. Test posts the Request dictionary to
 * port 9197 on the entered host while a Spinner is shown. Save sends Request to the data_sync
 * endpoint under TARGETURL, reports the result, and sets the shared CommonVariables flags on
 * success. With an empty address, both buttons turn the label red and send nothing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class CN_DataSync : Form
    {
        /// <summary>
        /// Both buttons write into this one dictionary, so keys added by Save (connector_type,
        /// bypass_session) are also sent by a later Test.
        /// </summary>
        public IDictionary<string, object> Request = new Dictionary<string, object>();

        public string TargetURL = CommonVariables.TARGETURL + "connections";
        public string OperationType = "";
        public static string DataSyncTargetURL = CommonVariables.TARGETURL + "data_sync";
        public static string ConnectionTestURL = "/api/ana/connector/data_sync";
        public string ConnectorName = "data_sync";
        public string ConnectorType = "data_sync";
        public string IP_address = "";

        Spinner spinner = new Spinner();

        public bool CLOSE_AFTER_COMPLETION = true;

        public System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

        public CN_DataSync()
        {
            InitializeComponent();
            // CancelAsync throws InvalidOperationException unless this is true, and the Test
            // handler calls it every time it finishes.
            bw.WorkerSupportsCancellation = true;
        }

        private void SetDefaults()
        {



        }

        public void ResizeUIComponents()
        {
        }
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is rejected; an address made only of spaces is sent as
            // typed.
            if (textboxIPAddress.Text == "")
            {



                if (textboxIPAddress.Text == "")
                {
                    labelIPAddress.ForeColor = System.Drawing.Color.Red;

                }
                else
                {
                    labelIPAddress.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                Request["ip_address"] = textboxIPAddress.Text;
                Request["connector_type"] = "data_sync";
                Request["bypass_session"] = true;
                string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                HttpResponseMessage response = null;
                HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
                try
                {

                // Only the exact string "UPDATE" picks PUT; the default "" and any other value
                // post with POST.
                if (OperationType == "UPDATE")
                    response = await httpClient.PutAsync(DataSyncTargetURL + "/" + textboxIPAddress.Text + "/save_connection/", new StringContent(jsonString, Encoding.UTF8, "application/json"));
                else
                    response = await httpClient.PostAsync(DataSyncTargetURL + "/" + textboxIPAddress.Text + "/save_connection/", new StringContent(jsonString, Encoding.UTF8, "application/json"));
                // A network failure or a non-JSON error body is caught below and reported
                // as a failed save.
                string responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    if (OperationType == "UPDATE")
                        CommonFunctions.DisplayMessage("", "Update_Connection", "Update_Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        CommonFunctions.DisplayMessage("", "Save_Connection", "Save_Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // These static flags are set only on success; a failed save leaves them as
                    // they were.
                    CommonVariables.IS_EDIT_MODE_ON = false;
                    CommonVariables.ACTION_COMPLETED = true;
                }
                else
                {

                    Dictionary<string, object> data = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                    var desc = "";
                    if (data != null && data.ContainsKey("reason"))
                    {
                        desc = data["reason"].ToString();
                    }

                    MessageBox.Show("Unable to save/update connection details.", "Configuration Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to save/update connection details.", "Configuration Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // This blocks the UI thread for 100 ms. The form then closes after a success and
                // after a failure alike, if CLOSE_AFTER_COMPLETION is set.
                System.Threading.Thread.Sleep(100);
                if (CLOSE_AFTER_COMPLETION)
                    Close();
            }

        }

        private void panelEthernetIPConnector_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The designer hides this button. When clicked, it only resets the shared flags and does
        /// not close the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
        }

        private void Data_Sync_Form_Load(object sender, EventArgs e)
        {
            // The value is copied once, so changing IP_address after Load has no effect on the
            // textbox.
            textboxIPAddress.Text = IP_address;

        }
        private async void buttonTestConnection_Click(object sender, EventArgs e)
        {
            if (textboxIPAddress.Text == "")
            {
                if (textboxIPAddress.Text == "")
                {
                    labelIPAddress.ForeColor = System.Drawing.Color.Red;

                }
                else
                {
                    labelIPAddress.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {

                Request["ip_address"] = textboxIPAddress.Text;
                string ip = textboxIPAddress.Text;
                string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(Request, Newtonsoft.Json.Formatting.Indented);
                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // A new Spinner replaces the one made at construction, so the one closed below
                    // is always the one shown here.
                    spinner = new Spinner();
                    spinner.Show();
                }

                HttpClient httpAuthClient = CommonFunctions.GetHTTPAuthClient();
                try
                {
                    HttpResponseMessage response = await httpAuthClient.PostAsync("http://" + ip + ":9197" + ConnectionTestURL + "/test_connection/", new StringContent(jsonString, Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();

                    if (response.IsSuccessStatusCode)
                    {

                        MessageBox.Show("Connection was sucessful", "Sucess", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    else
                    {
                        Dictionary<string, object> data = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                        var desc = "";
                        // Unlike Save, this has no null check, so a body of JSON null throws here
                        // and the catch below shows the same message.
                        if (data.ContainsKey("reason"))
                        {
                            desc = data["reason"].ToString();
                        }

                        MessageBox.Show("Unable to Connecto to IP Adderess" , "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to Connecto to IP Adderess", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                try
                {
                    // The code after the awaits already runs on the UI thread, so Invoke runs this
                    // at once. If the form's handle is gone, Invoke throws and the catch closes
                    // the spinner directly.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed)
                        {
                            spinner.Close();
                        }


                    }));
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    if (!spinner.IsDisposed)
                        spinner.Close();
                }
                // This only sets a cancellation request on bw; the test has already finished by
                // this point.
                bw.CancelAsync();

            }
        }
    }
}
