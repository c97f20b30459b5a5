using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Helpers shared by the Data-Source Manager's screens: hosting a screen's panel, the
    /// authenticated client for the platform, the message boxes, and the waits for an add or edit
    /// screen to finish.
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>
        /// Shows child in host, hiding whatever else host holds; a null child leaves host blank.
        /// </summary>
        public static void ShowPanel(Panel child, Panel host)
        {
            foreach (Control control in host.Controls)
            {
                if (control != child)
                    control.Hide();
            }
            if (child == null)
                return;
            if (!host.Controls.Contains(child))
                host.Controls.Add(child);
            child.Dock = DockStyle.Fill;
            child.Show();
            child.BringToFront();
        }

        /// <summary>
        /// A client that sends the logged-in user's credentials (common.USERNAME and
        /// common.PASSWORD, set at login) with every request.
        /// </summary>
        public static HttpClient GetHTTPAuthClient()
        {
            HttpClient client = new HttpClient();
            string credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(common.USERNAME + ":" + common.PASSWORD));
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", credentials);
            return client;
        }

        static readonly Dictionary<string, string> TEXTS = new Dictionary<string, string>
        {
            { "Unsaved_Changes", "Save or cancel the open configuration first." },
            { "Select_Connector", "Select a connector." },
            { "Select_Connection_Type", "Select a connection type." },
            { "Coming_Soon", "This feature is coming soon." },
            { "No_Tags_Added_Exit", "No tags are added. Do you want to exit?" },
            { "Add_Connector", "Add connector" },
            { "Edit_Connector", "Edit connector" },
            { "Remove_Connector", "Remove connector" },
            { "Refresh_Connector", "Refresh connectors" },
        };

        /// <summary>
        /// The text for a message key; a key without its own text reads as its words.
        /// </summary>
        public static string GetText(string key)
        {
            string text;
            return TEXTS.TryGetValue(key, out text) ? text : key.Replace('_', ' ');
        }

        /// <summary>
        /// A message box titled by titleKey, showing the text of msgKey followed by extra.
        /// </summary>
        public static void DisplayMessage(string extra, string titleKey, string msgKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            ConfirmationMessage(extra, titleKey, msgKey, buttons, icon);
        }

        public static DialogResult ConfirmationMessage(string extra, string titleKey, string msgKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            string message = GetText(msgKey);
            if (!string.IsNullOrEmpty(extra))
                message += "\n" + extra;
            return MessageBox.Show(message, Common.BRAND_NAME + " - " + GetText(titleKey), buttons, icon);
        }

        /// <summary>
        /// Waits until the open add or edit screen sets ACTION_COMPLETED.
        /// </summary>
        public static async Task WaitToFinish()
        {
            while (!CommonVariables.ACTION_COMPLETED)
                await Task.Delay(200);
        }

        public static Task WaitToCompleteConfiguration()
        {
            return WaitToFinish();
        }

        /// <summary>
        /// Clears what the data-source wizard collected, for the next data source.
        /// </summary>
        public static void ReinitializeVariables()
        {
            CommonVariables.GlobalDictionary = new Dictionary<string, object>();
            CommonVariables.EditGlobalDictionary = new Dictionary<string, object>();
            CommonVariables.SELECTED_TAGS = new Dictionary<string, Dictionary<string, string>>();
            CommonVariables.ADV_CONFIG_DATA = new Dictionary<string, object>();
            CommonVariables.NAMESPACE_COLUMN_DATA = new Dictionary<string, object>();
            CommonVariables.SELECTED_CONNECTION_OBJ = new Dictionary<string, object>();
            CommonVariables.NEW_TAG_LIST = new List<string>();
            CommonVariables.IS_EDIT_OPERATION = false;
            CommonVariables.IS_HISTORICAL_CONNECTOR = false;
            CommonVariables.SELETCED_CONNECTOR_TYPE = "";
            CommonVariables.SELETCED_CONNECTOR_NAME = "";
            CommonVariables.DATASOURCE_TYPE = "";
            CommonVariables.DATASOURCE_NAME = "";
        }

        /// <summary>
        /// The used and licensed tag counts, as the connectors home shows them.
        /// </summary>
        public static async Task<string> GetTagCount()
        {
            try
            {
                Tuple<int, int> count = await common.read_tags_count();
                return $"Used Tags: {count.Item2} / Licensed: {(count.Item1 == 1 ? "Unlimited" : count.Item1.ToString())}";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string GetUUID()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// prefix followed by "_" and six random letters and digits, e.g. "OPCUA_CN_X3K9QA".
        /// </summary>
        public static string GetRandomString(string prefix)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            Random random = new Random();
            return prefix + "_" + new string(Enumerable.Range(0, 6).Select(i => chars[random.Next(chars.Length)]).ToArray());
        }

        /// <summary>
        /// The width that shows the combo box's longest item.
        /// </summary>
        public static int DropDownWidth(ComboBox comboBox)
        {
            int width = comboBox.Width;
            foreach (object item in comboBox.Items)
            {
                int itemWidth = TextRenderer.MeasureText(comboBox.GetItemText(item), comboBox.Font).Width + SystemInformation.VerticalScrollBarWidth;
                if (itemWidth > width)
                    width = itemWidth;
            }
            return width;
        }

        /// <summary>
        /// Lets only letters, digits, '_' and '-' (and control keys) into a name box.
        /// </summary>
        public static void RestrictChars(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '_' && e.KeyChar != '-')
                e.Handled = true;
        }

        /// <summary>
        /// The analytics part of a new data source's metadata: no interval and no condition.
        /// </summary>
        public static object GetDefaultAnalyticsConfig()
        {
            return new Dictionary<string, object>();
        }
    }
}
