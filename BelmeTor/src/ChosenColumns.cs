using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The chosen-columns list that the table data-source dialogs SQLConnector, SCADAvantage_DataSourceSettings and
    /// VTScada_DataSourceSettings_Rest share: columns added once by name, removed (recorded for the service), given a
    /// type, property and format, and saved as metadata with exactly one sort column.
    /// </summary>
    static class ChosenColumns
    {
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>A column already chosen (by name) is not added again; adding one back cancels its removal.</summary>
        public static void Add(ListView chosen, IEnumerable items, List<string> deleted)
        {
            foreach (ListViewItem item in items)
            {
                bool found = false;
                foreach (ListViewItem column in chosen.Items)
                    found |= column.Text == item.Text;
                if (!found)
                {
                    chosen.Items.Add((ListViewItem)item.Clone());
                    deleted.Remove(item.Text);
                }
            }
        }

        /// <summary>The columns leave the list and their names are recorded as removed.</summary>
        public static void Remove(ListView chosen, IEnumerable items, List<string> deleted)
        {
            foreach (ListViewItem item in items.Cast<ListViewItem>().ToList())
            {
                deleted.Add(item.Text);
                chosen.Items.Remove(item);
            }
        }

        /// <summary>
        /// The chosen type and property, and the format "date time" from the patterns before " > ", go to the
        /// selected columns (a format needs both a date and a time, else it is "none").
        /// </summary>
        public static void SetDetails(ListView chosen, ComboBox type, ComboBox property, ComboBox date, ComboBox time, List<Dictionary<string, string>> updates)
        {
            foreach (ListViewItem item in chosen.SelectedItems)
            {
                if (type.SelectedIndex >= 0)
                    item.SubItems[1].Text = type.SelectedItem.ToString();
                if (property.SelectedIndex >= 0)
                    item.SubItems[2].Text = property.SelectedItem.ToString();
                if (date.SelectedIndex >= 0 && time.SelectedIndex >= 0)
                    item.SubItems[3].Text = date.SelectedItem.ToString().Split(new[] { " > " }, StringSplitOptions.None)[0] + " " + time.SelectedItem.ToString().Split(new[] { " > " }, StringSplitOptions.None)[0];
                else
                    item.SubItems[3].Text = "none";
                updates.RemoveAll(update => update["name"] == item.Text);
                updates.Add(Details(item));
            }
        }

        /// <summary>The chosen columns' details, or null after the dialog's message when not exactly one is the sort column.</summary>
        public static List<Dictionary<string, string>> WithOneSort(ListView chosen)
        {
            List<Dictionary<string, string>> ColumnDetails = chosen.Items.Cast<ListViewItem>().Select(Details).ToList();
            int sort = ColumnDetails.Count(column => column["property"] == "sort");
            if (sort == 0)
                MessageBox.Show("There must be atleast one sort column present in list.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (sort > 1)
                MessageBox.Show("There are " + sort + " sort columns in list, that must be only one", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return sort == 1 ? ColumnDetails : null;
        }

        static Dictionary<string, string> Details(ListViewItem item)
        {
            return new Dictionary<string, string> { ["name"] = item.SubItems[0].Text, ["type"] = item.SubItems[1].Text, ["property"] = item.SubItems[2].Text, ["format"] = item.SubItems[3].Text };
        }

        /// <summary>
        /// Posts the metadata to the connector service's create-metadata route and shows its answer; once saved, the
        /// collection is the one a later save updates.
        /// </summary>
        public static async Task Save(string targetUrl, Dictionary<string, object> request, BelmeTor ds, string collection)
        {
            try
            {
                var response = await httpClient.PostAsync(targetUrl + "/create-metadata/", new StringContent(JsonConvert.SerializeObject(request, Formatting.Indented), Encoding.UTF8, "application/json"));
                string output = JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
                if (output == "SUCCESS")
                {
                    ds.LoadDataSources();
                    MessageBox.Show("Metadata added in MongoDB. You can import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (output == "EXIST")
                    MessageBox.Show("Metadata already in MongoDB. You cannot import the data now!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (output == "UPDATED")
                {
                    request["old_collection"] = collection;
                    ds.LoadDataSources();
                    MessageBox.Show("Metadata updated in MongoDB!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
