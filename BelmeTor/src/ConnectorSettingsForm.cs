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
    /// What the connector dialogs of the Data-Source Manager window written after csv_configuration and
    /// SQLLoginPage share (Melsec, MySQL_LoginPage, Oracle_Connection, ...): Request keyed ConnectorName,
    /// ConnectorType, OperationType and index; loadData, then the saved connector read from its service when
    /// the dialog opens; Save marks the empty required fields red, asks before updating a connector that has
    /// data sources, saves to the connector service of its type and reloads the window's connector list.
    /// </summary>
    public class ConnectorSettingsForm : Form
    {
        private static readonly HttpClient Client = new HttpClient();

        public IDictionary<string, object> Request = new Dictionary<string, object>();
        protected BelmeTor ds = null;
        /// <summary>The connector service of the type, e.g. http://127.0.0.1:60069/connector/mysql.</summary>
        protected string TargetURL;
        /// <summary>The route that saves the connector: save-connector (PUT on update) or a test-connection route.</summary>
        protected string SaveRoute = "save-connector";
        /// <summary>The connector's name in the messages.</summary>
        protected string Title;

        private readonly List<Tuple<string, Label, TextBox, bool>> fields = new List<Tuple<string, Label, TextBox, bool>>();

        /// <summary>A detail of the connector: its Request key, its label and its box.</summary>
        protected void Field(string key, Label label, TextBox box, bool required = true)
        {
            fields.Add(Tuple.Create(key, label, box, required));
        }

        private bool IsUpdate
        {
            get { return Request.ContainsKey("OperationType") && Request["OperationType"].ToString() == "UPDATE"; }
        }

        public void loadData(string index, string type, string operationtype, string name)
        {
            Request["index"] = index;
            Request["OperationType"] = operationtype;
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsUpdate)
                return;
            try
            {
                foreach (JObject data in JArray.Parse(await Post("get-connector", HttpMethod.Post)))
                    foreach (var field in fields)
                        field.Item3.Text = (string)data[field.Item1] ?? "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async System.Threading.Tasks.Task<string> Post(string route, HttpMethod method)
        {
            var request = new HttpRequestMessage
            {
                Method = method,
                RequestUri = new Uri(TargetURL + "/" + route + "/"),
                Content = new StringContent(JsonConvert.SerializeObject(Request, Formatting.Indented), Encoding.UTF8, "application/json")
            };
            HttpResponseMessage response = await Client.SendAsync(request);
            return await response.Content.ReadAsStringAsync();
        }

        protected void buttonReset_Click(object sender, EventArgs e)
        {
            foreach (var field in fields)
                field.Item3.Text = "";
        }

        protected async void buttonSave_Click(object sender, EventArgs e)
        {
            bool missing = false;
            foreach (var field in fields)
            {
                bool empty = field.Item4 && field.Item3.Text == "";
                field.Item2.ForeColor = empty ? Color.Red : Color.Black;
                missing |= empty;
            }
            if (missing)
                return;
            try
            {
                foreach (var field in fields)
                    Request[field.Item1] = field.Item3.Text;
                if (!IsUpdate)
                {
                    Request["OperationType"] = "NEW";
                    Request["index"] = "0";
                }
                else if (int.Parse(JsonConvert.DeserializeObject<string>(await Post("connector-count", HttpMethod.Post))) > 0
                    && MessageBox.Show("Information is present in metadata.\nDo you really wants to update project?\nIf you pressed yes information will get updated from metadata also. ", common.BRAND_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                    return;
                JToken result = JToken.Parse(await Post(SaveRoute, IsUpdate && SaveRoute == "save-connector" ? HttpMethod.Put : HttpMethod.Post));
                int index = result is JObject ? (int)result["index"] : (int)result;
                if (index > 0)
                {
                    MessageBox.Show(Title + " connection details saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // A saved connector is updated by a later save from the same dialog.
                    Request["index"] = index.ToString();
                    Request["OperationType"] = "UPDATE";
                    ds.LoadConnectors();
                }
                else if (index == 0)
                    MessageBox.Show(Title + " connection are already saved!", common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Not able to connect " + Title, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Function : Save Connector\nTask : Save " + Title + " connector\nError: " + ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
