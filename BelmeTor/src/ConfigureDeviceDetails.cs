/*
 * Builds the configuration screen for one Modbus device. It fetches the device type list. In
 * "update" mode it loads a saved configuration; in "new" mode, Connect registers the device and
 * reads its live values. Either way it builds one row panel per parameter under the table header.
 * Each row panel is named after its parameter and each control inside it by its role, so
 * write_back can read a row back by control names and find dependent rows by panel name. Writes go
 * through write_back, called from a row's Save button (no unchanged-value check) or from Save All
 * (changed rows only); byte-wise rows first fetch the whole register with read_single_register and
 * merge the new byte in with UpdateByteValue. The dictionaries paramater_value,
 * paramater_values_map, paramater_multilpication_factor and mapping are filled as rows are built
 * and read or updated by each write, so rows must exist before any write.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Text;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Threading.Tasks;


namespace BelmeTor
{
    /// <summary>
    /// A Form whose fixed layout comes from InitializeComponent and whose parameter rows are added
    /// at run time inside panelTable; its handlers run on the UI thread, and so do the
    /// continuations after each await.
    /// </summary>
    public class ConfigureDeviceDetails : Form
    {
        /// <summary>
        /// One static client, created once for the type and shared by every instance of this form;
        /// every request in this class goes through it.
        /// </summary>
        private static readonly HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
        public static String TargetURL = CommonVariables.TARGETURL;
        /// <summary>
        /// Base of every endpoint here, as in SmartTargetURL + "/connect/"; as a static initializer
        /// it takes TARGETURL's value when the type is first used, so a later change to TARGETURL
        /// does not reach it.
        /// </summary>
        public static String SmartTargetURL = CommonVariables.TARGETURL + "smart";
        public int slave_id;
        /// <summary>
        /// Name of the device whose saved configuration Load fetches in "update" mode; Load also
        /// copies it into the name box.
        /// </summary>
        public String deviceName;
        public String devicetype;
        /// <summary>
        /// Load and Connect branch on this being "update" or "new"; a Connect reply with rows
        /// switches it to "update", which turns off the duplicate-name check for later Connects.
        /// </summary>
        public String mode;
        /// <summary>
        /// Sent as gateway_name in the connect, register-read and write-back requests.
        /// </summary>
        public String selectedgateway;
        List<String> ComboboxList = new List<string>();
        public int current_row = 1;
        /// <summary>
        /// lablefont is shared by every row's labels, text boxes and dropdowns; savefont by the
        /// rows' Save buttons.
        /// </summary>
        Font lablefont = new Font("Arial", 11F);
        Font savefont = new Font("Ebrima", 12F);
        public Dictionary<string, string> device_data = new Dictionary<string, string>();
        public int row_panel_count = 0;
        /// <summary>
        /// Parameter names of the rows built since the last reset; Save All writes only the row
        /// panels whose name is in this list, which keeps the nameless separator panels out.
        /// </summary>
        public List<String> parameter_list = new List<string>();
        public List<String> single_writeback_list = new List<string>();
        /// <summary>
        /// Per-parameter dependency settings from the reply's "map" entry, kept as parsed JSON
        /// values; write_back reads a parameter's entry only after that parameter was written with
        /// success.
        /// </summary>
        public Dictionary<string, object> mapping = new Dictionary<string, object>();
        /// <summary>
        /// The values_map of each Dropdown row by parameter name; write_back uses it to turn a
        /// Hex-Dropdown's selected item into the number merged into the register.
        /// </summary>
        public Dictionary<string, Dictionary<string, object>> paramater_values_map = new Dictionary<string, Dictionary<string, object>>();
        /// <summary>
        /// Last value known for each parameter, set when its row is built and after each successful
        /// write; Save All compares the row's value against it and skips rows that match.
        /// </summary>
        public Dictionary<string, string> paramater_value = new Dictionary<string, string>();
        /// <summary>
        /// Scale per parameter: with a factor above 1, values are shown divided by it and sent
        /// multiplied by it; update_min_max_value can replace the factor for dependent rows.
        /// </summary>
        public Dictionary<string, int> paramater_multilpication_factor = new Dictionary<string, int>();

        /// <summary>
        /// Result of the latest read_single_register call: an int from the reply, or an empty
        /// string when nothing was read; UpdateByteValue or the bit-control refresh uses it
        /// straight after the read.
        /// </summary>
        public object single_register_value;
        /// <summary>
        /// Only IsBusy and CancelAsync are used here: a busy worker stops a new spinner from being
        /// shown, and CancelAsync follows each spinner close.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Escape tokens for "." and "$" in the server's item keys. Shown items turn "&gt;&gt;&gt;"
        /// into "." and "&lt;&lt;&lt;" into "$", and write_back turns the text back before sending.
        /// So the key "1&gt;&gt;&gt;5" shows as "1.5" and is sent as "1&gt;&gt;&gt;5".
        /// </summary>
        public string dot = ">>>";
        public string dollar = "<<<";
        /// <summary>
        /// The busy indicator; each request that shows it creates a new instance, and the exit
        /// paths close it unless it is already disposed.
        /// </summary>
        Spinner spinner = new Spinner();
        /// <summary>
        /// Builds the designer layout; cancellation is enabled so that the CancelAsync calls after
        /// each request do not throw.
        /// </summary>
        public ConfigureDeviceDetails()
        {
            this.InitializeComponent();
            this.bw.WorkerSupportsCancellation = true;
        }
        /// <summary>
        /// Depth-first search that tests each child before descending into it and returns the first
        /// Panel with the given name, or null when none matches; the map helpers use it to find a
        /// row panel by its parameter name.
        /// </summary>
        private Panel FindPanelRecursive(Control control, string panelName)
        {
            foreach (Control child in control.Controls)
            {
                // Check if the current control is the Panel and has the specified name
                if (child is Panel && child.Name == panelName)
                {
                    return child as Panel;
                }

                // Recursively search in the children of the current control
                Panel panel = FindPanelRecursive(child, panelName);
                if (panel != null)
                {
                    return panel;
                }
            }

            return null;  // Panel not found
        }

        /// <summary>
        /// Empties panelTable of every row and separator but keeps the header: the header's
        /// properties and children are moved onto a fresh Panel that takes its place. The
        /// headerpanel field still refers to the removed panel, whose Name, Width and Height addrow
        /// and Save All keep reading, while the header labels are the same objects, now held by the
        /// new panel.
        /// </summary>
        private void DeletePanel()
        {
            // Find the parent panel
            Panel parentPanel = FindPanelRecursive(this, "panelTable");
            // Check if the parent panel is found
            if (parentPanel != null)
            {
                // Find the first header panel
                Panel headerPanel = parentPanel.Controls["headerpanel"] as Panel;
                // Check if the header panel is found
                if (headerPanel != null)
                {
                    // Store the properties of the Panel
                    string name = headerPanel.Name;
                    // Captured before the Clear so the replacement header looks and docks the
                    // same; with Dock set to Top, the stored Location has no effect on placement.
                    Point location = headerPanel.Location;
                    Size size = headerPanel.Size;
                    DockStyle dock = headerPanel.Dock;
                    AnchorStyles anchor = headerPanel.Anchor;
                    object tag = headerPanel.Tag;
                    Color backColor = headerPanel.BackColor;
                    BorderStyle borderStyle = headerPanel.BorderStyle;

                    // Create a copy of the Panel's children
                    Control[] children = new Control[headerPanel.Controls.Count];
                    // The children are copied out first because adding each one to newPanel
                    // removes it from headerPanel.Controls, which would shift the live collection
                    // during a foreach.
                    headerPanel.Controls.CopyTo(children, 0);

                    // Remove the Panel from the current parent
                    parentPanel.Controls.Clear();

                    // Create a new instance of the Panel with the copied properties
                    Panel newPanel = new Panel();
                    newPanel.Name = name;
                    newPanel.Location = location;
                    newPanel.Size = size;
                    newPanel.Dock = dock;
                    newPanel.Anchor = anchor;
                    newPanel.Tag = tag;
                    newPanel.BackColor = backColor;
                    newPanel.BorderStyle = borderStyle;

                    // Add the copied children to the new Panel
                    foreach (Control child in children)
                    {
                        // The same label objects move across, so srnoHeader and the other header
                        // fields still give addrow its column positions.
                        newPanel.Controls.Add(child);
                    }

                    // Add the new Panel to the parent panel
                    parentPanel.Controls.Add(newPanel);
                }
            }

        }

        async void check_device_name(string devicename)
        {
            try
            {
                JObject jsonObject = new JObject();
                bool device_exists = false;
                jsonObject = new JObject();
                jsonObject.Add("bypass_session", true);
                jsonObject.Add("method", "GET");

                HttpResponseMessage response = await httpClient.GetAsync(SmartTargetURL + "/device_name/");
                if (response.IsSuccessStatusCode)
                {
                    var responseString = await response.Content.ReadAsStringAsync();
                    var data = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(responseString);
                    var values = data["device_name_list"];
                    if (values.Contains(devicename))
                    {
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        ///  MODBUS CONFIGURATION 
        ///  
        ///   SECTION
        ///   
        /// </summary>
        /// 
        async private void ConfigureDeviceDetails_Load(object sender, EventArgs e)
        {
            // Fills the device type list first, so that the server's device_type assigned to
            // SelectedItem below is in Items.
            await load_device_type();
            // "update" rebuilds the rows of a saved device; the name and type boxes are locked,
            // and the slave id box is left as it was.
            if (mode == "update")
            {
                devicenametextBox1.Enabled = false;
                devicetypecomboBox1.Enabled = false;
                this.row_panel_count = 0;
                this.parameter_list.Clear();
                JObject jsonObject = new JObject();
                jsonObject = new JObject();
                jsonObject.Add("bypass_session", true);
                jsonObject.Add("method", "POST");
                jsonObject.Add("device_name", this.deviceName);
                // The body names the device; the reply is read for rows, device_type, slave_id and
                // map, and any other key is ignored.
                var content = new StringContent(jsonObject.ToString(), System.Text.Encoding.UTF8, "application/json");
                // An unreachable platform, or a reply that is not the device's configuration, stops
                // the load with the error message.
                try
                {
                    HttpResponseMessage response = await httpClient.PostAsync(SmartTargetURL + "/update_device_configuration/", content);
                    // Stays empty when the reply has no rows entry, in which case no rows are
                    // built.
                    List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
                    if (response.IsSuccessStatusCode)
                    {
                        devicenametextBox1.Text = deviceName;
                        // Read the response content as a string
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The top level is read into object values, so nested JSON arrives as
                        // JObject or JArray; serializing it again and deserializing into the
                        // wanted type turns those into typed collections.
                        var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                        foreach (var data in responseStr)
                        {
                            if (data.Key == "rows")
                            {
                                // Rows are kept aside and built only after the loop, so
                                // device_type, slave_id and map are set whatever their order in
                                // the reply.
                                rows = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(data.Value));
                            }
                            else if (data.Key == "device_type")
                            {
                                devicetypecomboBox1.SelectedItem = data.Value.ToString();
                            }
                            else if (data.Key == "slave_id")
                            {
                                // Throws if slave_id lies outside the NumericUpDown's
                                // Minimum..Maximum of 0..247, the designer's range of Modbus
                                // slave ids.
                                slaveidnumericupdown.Value = Convert.ToInt32(data.Value);
                            }
                            else if (data.Key == "map")
                            {
                                // Replaced as a whole, not merged, so entries from an earlier
                                // configuration are dropped.
                                mapping = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(data.Value));
                            }
                        }

                        //unpak the rows
                        foreach (Dictionary<string, object> doc in rows)
                        {
                            // sr_no sets both the row's vertical slot and its displayed number in
                            // addrow; this local hides the current_row field.
                            int current_row = Convert.ToInt32(doc["sr_no"]);
                            string parameter = doc["parameter"].ToString();
                            string componentType = doc["component"].ToString();
                            string address = doc["absoluteaddress"].ToString();
                            string current_value = doc["current_value"].ToString();
                            string min = doc["min"].ToString();
                            string max = doc["max"].ToString();
                            // Optional keys default to: enabled, no write mode, no byte flag, bit
                            // labels starting at 1, and no scale.
                            bool disable_flag = false;
                            Dictionary<string, object> values = new Dictionary<string, object>();
                            string write_mode = "";
                            string byte_mode = "";
                            int label = 1;

                            Object valuesMap;
                            // Nested objects inside a row arrive as JObject, which the cast relies
                            // on; only Dropdown rows keep a values map, and other rows pass an
                            // empty one to addrow.
                            if (componentType == "Dropdown" && doc.TryGetValue("values_map", out valuesMap))
                            {
                                values = ((JObject)valuesMap).ToObject<Dictionary<string, object>>();
                                paramater_values_map[parameter] = values;
                            }
                            if (doc.ContainsKey("disable"))
                            {
                                disable_flag = Convert.ToBoolean(doc["disable"]);
                            }
                            if (doc.ContainsKey("write_mode"))
                            {
                                write_mode = Convert.ToString(doc["write_mode"]);
                            }
                            if (doc.ContainsKey("byte"))
                            {
                                byte_mode = Convert.ToString(doc["byte"]);
                            }
                            // Convert.ToInt16 throws outside -32768..32767, which lands in the
                            // catch below.
                            if(doc.ContainsKey("label"))
                            {
                                label = Convert.ToInt16(doc["label"]);
                            }
                            if (doc.ContainsKey("multiplication_factor"))
                            {
                                paramater_multilpication_factor[parameter] = Convert.ToInt16(doc["multiplication_factor"]);
                                // Scaled values are divided for display, so a raw 235 with factor 10
                                // becomes "23.5". Convert.ToDecimal throws on non-numeric current
                                // values, which ends the load with the error message.
                                if (paramater_multilpication_factor[parameter] > 1)
                                {
                                    decimal update_val = Convert.ToDecimal(current_value);
                                    update_val /= paramater_multilpication_factor[parameter];
                                    current_value = update_val.ToString();
                                }
                            }
                            // The current value passed here is already divided when a factor above
                            // 1 applies.
                            addrow(current_row, parameter, componentType, address, current_value, min, max, values, disable_flag, write_mode , byte_mode , label);

                        }

                    }
                    else
                    {
                        // A non-success status builds no rows and leaves the form open behind the
                        // message.
                        MessageBox.Show("Error while fecting device details", "Message");
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Error while fecting device details", "Message");
                }
            }
            // "new" leaves all three inputs editable for Connect; any other mode only gets the
            // device type list.
            if (mode == "new")
            {
                devicenametextBox1.Enabled = true;
                devicetypecomboBox1.Enabled = true;
                slaveidnumericupdown.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the device type dropdown from GET /device_type/, whose reply must hold
        /// {"device_list": [...]}. Items are appended. A failed request or a missing key is
        /// swallowed and leaves the list as it was.
        /// </summary>
        async private Task load_device_type()
        {
            try
            {
                JObject jsonObject = new JObject();
                jsonObject = new JObject();
                jsonObject.Add("bypass_session", true);
                jsonObject.Add("method", "GET");
                HttpResponseMessage response = await httpClient.GetAsync(SmartTargetURL + "/device_type/");
                if (response.IsSuccessStatusCode)
                {

                    var responseString = await response.Content.ReadAsStringAsync();
                    var data = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(responseString);
                    var values = data["device_list"];

                    // Names go in as plain strings, so Load's SelectedItem assignment matches an
                    // item by string equality.
                    foreach (var item in values)
                    {
                        devicetypecomboBox1.Items.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
            }



        }

        /// <summary>
        /// Connect checks the three inputs. In "new" mode it refuses a name the platform already
        /// lists. It then clears the table and asks /connect/ for the device's rows and current
        /// values. It builds the rows as Load does and switches the form to "update".
        /// </summary>
        async private void Connect_ClickAsync(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure; the slave id box allows 0..247,
            // so 0 is the only value the third check rejects.
            if (devicenametextBox1.Text == "")
            {
               
                MessageBox.Show("Input field Device Name cannot be empty. Please enter Device Name.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (devicetypecomboBox1.Text == "")
            {
                MessageBox.Show("Input field Device Type cannot be empty. Please select it from the dropdown list.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (slaveidnumericupdown.Value <= 0)
            {
                MessageBox.Show("Input field Slave Id cannot be 0. Please enter valid Slave Id.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    bool device_exists = false;
                    // Only "new" checks for a name clash; after a Connect that returned rows the
                    // mode is "update" and this check is skipped.
                    if (mode == "new")
                    {
                        // Any failure while fetching names is swallowed and leaves device_exists
                        // false, so the connect goes ahead.
                        try
                        {
                            JObject jsonObject = new JObject();
                            jsonObject = new JObject();
                            jsonObject.Add("bypass_session", true);
                            jsonObject.Add("method", "GET");
                            HttpResponseMessage response_1 = await httpClient.GetAsync(SmartTargetURL + "/device_name/");
                            if (response_1.IsSuccessStatusCode)
                            {

                                var responseString_1 = await response_1.Content.ReadAsStringAsync();
                                var data = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(responseString_1);
                                var values = data["device_name_list"];
                                // List.Contains compares exactly, so names that differ only in
                                // case do not count as a clash.
                                if (values.Contains(devicenametextBox1.Text))
                                {
                                    device_exists = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    if (device_exists)
                    {
                        MessageBox.Show(" Device name already exists.  ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // The table is emptied before the request is sent, so a failed connect
                        // leaves no rows on screen.
                        DeletePanel();
                        // Resets the row bookkeeping only; the value, values-map and scale
                        // dictionaries are not cleared, and their entries are overwritten per
                        // parameter as rows come in.
                        this.row_panel_count = 0;
                        this.parameter_list.Clear();
                        JObject jsonObject = new JObject();
                        jsonObject = new JObject();
                        jsonObject.Add("bypass_session", true);
                        jsonObject.Add("method", "POST");
                        jsonObject.Add("gateway_name", this.selectedgateway);
                        jsonObject.Add("device_name", this.devicenametextBox1.Text);
                        // SelectedItem is null when the typed text matches no list item, and
                        // ToString then throws, which the outer catch reports as a read error.
                        jsonObject.Add("device_type", this.devicetypecomboBox1.SelectedItem.ToString());
                        // NumericUpDown.Value is a decimal, so slave_id goes into the body as a
                        // JSON number.
                        jsonObject.Add("slave_id", this.slaveidnumericupdown.Value);
                        var content = new StringContent(jsonObject.ToString(), System.Text.Encoding.UTF8, "application/json");
                        // A spinner is shown only while the worker is not busy; the branches below
                        // close it.
                        if (!bw.IsBusy)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            spinner = new Spinner();
                            this.spinner.Show();
                        }
                        HttpResponseMessage response = await httpClient.PostAsync(SmartTargetURL + "/connect/", content);
                        var responseString = await response.Content.ReadAsStringAsync();
                        // The body is parsed before the status is checked, so an error reply that
                        // is not a JSON object throws and ends in the outer catch.
                        var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

                        if (response.IsSuccessStatusCode)
                        {
                            foreach (var data in responseStr)
                            {
                                // Rows are built as soon as the rows key is met, with the same
                                // parsing, defaults and scaling as in Load.
                                if (data.Key == "rows")
                                {
                                    var rows = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(JsonConvert.SerializeObject(data.Value));

                                    foreach (Dictionary<string, object> doc in rows)
                                    {
                                        int current_row = Convert.ToInt32(doc["sr_no"]);
                                        string parameter = doc["parameter"].ToString();
                                        string componentType = doc["component"].ToString();
                                        string address = doc["absoluteaddress"].ToString();
                                        string current_value = doc["current_value"].ToString();
                                        string min = doc["min"].ToString();
                                        string max = doc["max"].ToString();
                                        bool disable_flag = false;
                                        Dictionary<string, object> values = new Dictionary<string, object>();
                                        string write_mode = "";
                                        string byte_mode = "";
                                        int label = 1;

                                        Object valuesMap;
                                        if (componentType == "Dropdown" && doc.TryGetValue("values_map", out valuesMap))
                                        {
                                            values = ((JObject)valuesMap).ToObject<Dictionary<string, object>>();
                                            paramater_values_map[parameter] = values;
                                        }
                                        if (doc.ContainsKey("disable"))
                                        {
                                            disable_flag = Convert.ToBoolean(doc["disable"]);
                                        }
                                        if (doc.ContainsKey("write_mode"))
                                        {
                                            write_mode = Convert.ToString(doc["write_mode"]);
                                        }
                                        if (doc.ContainsKey("byte"))
                                        {
                                            byte_mode = Convert.ToString(doc["byte"]);
                                        }
                                        if (doc.ContainsKey("label"))
                                        {
                                            label = Convert.ToInt16(doc["label"]);
                                        }
                                        // Same scaling as in Load: a factor above 1 divides the
                                        // shown value.
                                        if (doc.ContainsKey("multiplication_factor"))
                                        {
                                            paramater_multilpication_factor[parameter] = Convert.ToInt16(doc["multiplication_factor"]);
                                            if (paramater_multilpication_factor[parameter] > 1)
                                            {
                                                decimal update_val = Convert.ToDecimal(current_value);
                                                update_val /= paramater_multilpication_factor[parameter];
                                                current_value = update_val.ToString();
                                            }
                                        }
                                        addrow(current_row, parameter, componentType, address, current_value, min, max, values, disable_flag,write_mode, byte_mode, label);
                                    }
                                    // Once the rows are in, name and type are locked and later
                                    // Connects skip the duplicate check.
                                    devicenametextBox1.Enabled = false;
                                    devicetypecomboBox1.Enabled = false;
                                    mode = "update";
                                }
                                else if (data.Key == "map")
                                {
                                    // The map may come before or after the rows; write_back reads
                                    // it only later.
                                    mapping = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(data.Value));
                                }
                            }
                            // The handler resumes on the UI thread after await, so Invoke runs the
                            // reset at once; if Invoke throws, the catch runs the same reset
                            // directly.
                            try
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    Cursor.Current = Cursors.Default;
                                    if (!this.spinner.IsDisposed)
                                    {
                                        this.spinner.Close();
                                    }
                                }));
                            }
                            catch (Exception)
                            {
                                Cursor.Current = Cursors.Default;
                                if (!this.spinner.IsDisposed)
                                    this.spinner.Close();
                            }
                            this.bw.CancelAsync();
                            MessageBox.Show("Current values fetched sucessfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            try
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    Cursor.Current = Cursors.Default;
                                    if (!this.spinner.IsDisposed)
                                    {
                                        this.spinner.Close();
                                    }
                                }));
                            }
                            catch (Exception)
                            {
                                Cursor.Current = Cursors.Default;
                                if (!this.spinner.IsDisposed)
                                    this.spinner.Close();
                            }
                            this.bw.CancelAsync();
                            // The platform's msg is preferred; the generic text shows only when
                            // the reply has none.
                            if (responseStr.ContainsKey("msg"))
                            {
                                MessageBox.Show(responseStr["msg"].ToString(), "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Error occured while reading current values ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // The name fetch swallows its own errors, so this catch covers the connect
                    // request, the parsing and the row building; it resets the cursor and spinner
                    // before the message.
                    try
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            Cursor.Current = Cursors.Default;
                            if (!this.spinner.IsDisposed)
                            {
                                this.spinner.Close();
                            }
                        }));
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        if (!this.spinner.IsDisposed)
                            this.spinner.Close();
                    }
                    this.bw.CancelAsync();
                    MessageBox.Show("Error occured while reading current values. ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Builds one table row as a Panel named after the parameter. The row holds labels named
        /// srno, lblParameter, lblAddress, lblmin and lblmax, one value control chosen by
        /// write_mode and then componentType, and a Save button. write_back finds each part by
        /// these names, so renaming any of them stops the row from being read back.
        /// </summary>
        private void addrow(int current_row, String Parameter, String componentType, String Address, String current_value, String minvalue, String maxvalue, Dictionary<string, object> values , bool disable_flag, string write_mode , string byte_type , int label )
        {
            Panel panelrow = new Panel();
            panelrow.Name = Parameter;
            panelrow.Size = new System.Drawing.Size(headerpanel.Width, headerpanel.Height);
            // Rows sit one header height apart below the header: with the 50-pixel header, sr_no 0
            // goes to y 50 and sr_no 2 to y 150.
            panelrow.Location = new System.Drawing.Point(0, (current_row + 1) * headerpanel.Height);
            panelrow.Width = headerpanel.Width;
            // Adding the name here lets Save All pick this panel out of panelTable.
            parameter_list.Add(Parameter);
            Panel panelBelow = new Panel();
            // A gray separator, 1 pixel tall, placed 1 pixel below the row's bottom edge; it is a
            // nameless Panel, so parameter_list keeps Save All from treating it as a row.
            panelBelow.Location = new System.Drawing.Point(0, panelrow.Location.Y + panelrow.Height + 1);
            panelBelow.Height = 1;
            panelBelow.Width = headerpanel.Width;
            panelBelow.BackColor = Color.LightGray;


            Label srno = new Label();
            // Shown numbers start at 1 for sr_no 0.
            srno.Text = (current_row + 1).ToString();
            srno.Name = "srno";
            srno.ForeColor = Color.Navy;
            srno.TextAlign = ContentAlignment.MiddleCenter;
            // Each cell takes the X and Y of its header label, so moving a header label in the
            // designer moves that column in every row.
            srno.Location = new System.Drawing.Point(srnoHeader.Location.X, srnoHeader.Location.Y);
            srno.Width = 50;
            srno.Font = lablefont;


            Label Parameter_value = new Label();
            Parameter_value.Text = Parameter;
            Parameter_value.Name = "lblParameter";
            Parameter_value.ForeColor = Color.Navy;
            Parameter_value.Location = new System.Drawing.Point(parameterHeader.Location.X, parameterHeader.Location.Y);
            Parameter_value.Width = 450;
            Parameter_value.Font = lablefont;


            Label Address_value = new Label();
            // Byte-wise rows show the address with its byte flag, as in "100-H"; write_back splits
            // this text on '-' to get the address and the flag back.
            if(write_mode == "Bit" || write_mode == "Hex")
            {
                Address_value.Text = Address+"-"+byte_type;
            }
            else
            {
                Address_value.Text = Address;
            }
            
            Address_value.Name = "lblAddress";
            Address_value.ForeColor = Color.Navy;
            Address_value.Location = new System.Drawing.Point(addressHeader.Location.X, addressHeader.Location.Y);
            Address_value.Font = lablefont;

            Label minimumvalue = new Label();
            minimumvalue.Text = minvalue.ToString();
            minimumvalue.Name = "lblmin";
            minimumvalue.ForeColor = Color.Navy;
            minimumvalue.Location = new System.Drawing.Point(minimumvalueHeader.Location.X, minimumvalueHeader.Location.Y);
            minimumvalue.TextAlign = ContentAlignment.MiddleCenter;
            minimumvalue.Font = lablefont;
            minimumvalue.Width = 120;

            Label maximumvalue = new Label();
            maximumvalue.Text = maxvalue.ToString();
            maximumvalue.Name = "lblmax";
            maximumvalue.ForeColor = Color.Navy;
            maximumvalue.Location = new System.Drawing.Point(maximumvalueHeader.Location.X, maximumvalueHeader.Location.Y);
            maximumvalue.TextAlign = ContentAlignment.MiddleCenter;
            maximumvalue.Font = lablefont;
            maximumvalue.Width = 120;

            // lblParameter is added ahead of any value control, so by the time write_back's
            // in-order walk reaches a Hex-Dropdown, the parameter name is already known for the
            // values map lookup.
            panelrow.Controls.Add(srno);
            panelrow.Controls.Add(Parameter_value);
            panelrow.Controls.Add(Address_value);
            panelrow.Controls.Add(minimumvalue);
            panelrow.Controls.Add(maximumvalue);
            panelrow.Controls.Add(Address_value);

            // write_mode is checked before componentType: Bit, Hex and Hex-string decide the
            // control, and only other modes fall back to InputBox or Dropdown.
            if (write_mode == "Bit")
            {
                // Get  from repective values
                BitWiseControls.BitCheckBoxControl bitWiseControl1 = new BitWiseControls.BitCheckBoxControl();
                bitWiseControl1.Name = "bitcontrol";
                bitWiseControl1.Location = new System.Drawing.Point(currentValueHeader.Location.X, currentValueHeader.Location.Y - 10);
                bitWiseControl1.NumberOfBits = 16;
                // UInt16.Parse throws on text outside 0..65535 or not a whole number, which ends
                // Load or Connect in their catch.
                bitWiseControl1.Value = UInt16.Parse(current_value);
                if(byte_type == "H")
                {
                    bitWiseControl1.ShowFirstNBits(8);
                }
                else
                {
                    bitWiseControl1.ShowLastNBits(8);
                }
                bitWiseControl1.SetLabelPrefixAndStart("ch", label);
                panelrow.Controls.Add(bitWiseControl1);
                // The whole 16-bit register value is stored, not just the byte shown.
                paramater_value[Parameter] = current_value;
            }
            else if(write_mode == "Hex")
            {
                // A Hex row splits the 16-bit register into bytes for display: with a raw 4660
                // (0x1234), flag H shows 18 and flag L shows 52.
                if(componentType == "InputBox")
                {
                    // Create a new TextBox
                    TextBox currentvalue = new TextBox();
                    
                    // An unparsable or out-of-range value leaves the box empty, and so does a flag
                    // other than H or L.
                    try
                    {
                        if(byte_type == "H")
                        {
                            currentvalue.Text = ((UInt16)(Convert.ToUInt16(current_value) >> 8) & (UInt16)255).ToString(); ;
                        }
                        else if( byte_type == "L")
                        {
                            currentvalue.Text = (Convert.ToUInt16(current_value) & (UInt16)255).ToString(); ;
                        }
                            
                    }
                    catch
                    {
                        currentvalue.Text = "";
                    }
                    
                    // The Hex- prefix sends this box down the byte-merge path in write_back
                    // instead of the plain InputBox path.
                    currentvalue.Name = "Hex-InputBox";

                    // Set the location of the TextBox
                    currentvalue.Location = new System.Drawing.Point(currentValueHeader.Location.X, currentValueHeader.Location.Y);

                    // Add the TextBox to the row panel
                    currentvalue.BorderStyle = BorderStyle.FixedSingle;
                    currentvalue.Width = 250;
                    currentvalue.Font = lablefont;
                    panelrow.Controls.Add(currentvalue);
                    // Attach the event handler to the InputBox TextChanged event
                    currentvalue.TextChanged += new EventHandler(InputBox_TextChanged);
                    if (disable_flag)
                    {
                        currentvalue.Enabled = false;
                    }
                    // Update  the value
                    paramater_value[Parameter] = currentvalue.Text;
                }
                else if (componentType == "Dropdown")
                {
                    // Items are the values map keys with the escape tokens undone; a current value
                    // that matches no item leaves nothing selected.
                    ComboBox combobox = new ComboBox();
                    foreach (KeyValuePair<string, object> kvp in values)
                    {
                        string comboitem = kvp.Key.ToString();
                        comboitem = comboitem.Replace(this.dot, ".");
                        comboitem = comboitem.Replace(this.dollar, "$");
                        combobox.Items.Add(comboitem);
                    }
                    current_value = current_value.Replace(this.dot, ".");
                    current_value = current_value.Replace(this.dollar, "$");
                    // SelectedItem matches by string equality, so the current value is unescaped
                    // the same way as the items before the match.
                    combobox.SelectedItem = current_value;
                    combobox.Name = "Hex-Dropdown";
                    combobox.Width = 250;
                    combobox.Font = lablefont;
                    combobox.Location = new System.Drawing.Point(currentValueHeader.Location.X, currentValueHeader.Location.Y);
                    combobox.Height = 40;

                    combobox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                    // Wheel turns over an unfocused dropdown are swallowed by ComboBox_MouseWheel.
                    combobox.MouseWheel += ComboBox_MouseWheel;
                    panelrow.Controls.Add(combobox);
                    if (disable_flag)
                    {
                        combobox.Enabled = false;
                    }
                    // Update  the value
                    paramater_value[Parameter] = current_value;
                }

            }
            else if(write_mode == "Hex-string")
            {
                // Create a new TextBox
                TextBox currentvalue = new TextBox();
                // Shows the register as 0x plus four hex digits, so "255" becomes "0x00FF"; the
                // stored value is this hex text.
                currentvalue.Text = ConvertIntToHex(current_value);
                currentvalue.Name = "Hex-string";

                // Set the location of the TextBox
                currentvalue.Location = new System.Drawing.Point(currentValueHeader.Location.X, currentValueHeader.Location.Y);

                // Add the TextBox to the row panel
                currentvalue.BorderStyle = BorderStyle.FixedSingle;
                currentvalue.Width = 250;
                currentvalue.Font = lablefont;
                panelrow.Controls.Add(currentvalue);
                // Attach the event handler to the InputBox TextChanged event
                currentvalue.TextChanged += new EventHandler(InputBox_TextChanged);
                if (disable_flag)
                {
                    currentvalue.Enabled = false;
                }
                // Update  the value
                paramater_value[Parameter] = currentvalue.Text;
            }
            else if (componentType == "InputBox")
            {
                // Create a new TextBox
                TextBox currentvalue = new TextBox();
                // Plain boxes show the value as received, already divided when the parameter is
                // scaled.
                currentvalue.Text = current_value;
                currentvalue.Name = "InputBox";

                // Set the location of the TextBox
                currentvalue.Location = new System.Drawing.Point(currentValueHeader.Location.X, currentValueHeader.Location.Y);

                // Add the TextBox to the row panel
                currentvalue.BorderStyle = BorderStyle.FixedSingle;
                currentvalue.Width = 250;
                currentvalue.Font = lablefont;
                panelrow.Controls.Add(currentvalue);
                // Attach the event handler to the InputBox TextChanged event
                currentvalue.TextChanged += new EventHandler(InputBox_TextChanged);
                if (disable_flag)
                {
                    currentvalue.Enabled = false;
                }
                // Update  the value
                paramater_value[Parameter] = current_value;
            }
            else if (componentType == "Dropdown")
            {
                // Built like the Hex dropdown but named "Dropdown", so write_back sends the
                // re-escaped item text rather than a mapped number.
                ComboBox combobox = new ComboBox();
                foreach (KeyValuePair<string, object> kvp in values)
                {
                    string comboitem = kvp.Key.ToString();
                    comboitem = comboitem.Replace(this.dot, ".");
                    comboitem = comboitem.Replace(this.dollar, "$");
                    combobox.Items.Add(comboitem);
                }
                current_value = current_value.Replace(this.dot , ".");
                current_value = current_value.Replace(this.dollar, "$");
                combobox.SelectedItem = current_value;
                combobox.Name = "Dropdown";
                combobox.Width = 250;
                combobox.Font = lablefont;
                combobox.Location = new System.Drawing.Point(currentValueHeader.Location.X, currentValueHeader.Location.Y);
                combobox.Height = 40;

                combobox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                combobox.MouseWheel += ComboBox_MouseWheel;
                panelrow.Controls.Add(combobox);
                if (disable_flag)
                {
                    combobox.Enabled = false;
                }
                // Update  the value
                paramater_value[Parameter] = current_value;
            }

            panelrow.BorderStyle = BorderStyle.None;

            // Create a new button


            Button button = new Button();
            // Each row gets its own Save button; save_button_handler reaches the row through the
            // button's Parent.
            button.Text = "Save";
            button.Name = "Save";
            button.Location = new System.Drawing.Point(setValuesHeader.Location.X, setValuesHeader.Location.Y);
            button.ForeColor = Color.Black;
            button.Height = 28;
            button.Click += save_button_handler;
            button.FlatStyle = FlatStyle.System;
            button.Font = savefont;
            panelrow.Controls.Add(button);
            panelrow.BorderStyle = BorderStyle.None;
            this.row_panel_count += 1;
            // Row and separator go straight into panelTable, which scrolls once rows pass its
            // height because the designer sets AutoScroll.
            panelTable.Controls.Add(panelrow);
            panelTable.Controls.Add(panelBelow);
            // A disabled row locks both its value control and its Save button; disable_tags can
            // change both later.
            if (disable_flag)
            {
                button.Enabled = false;
            }
        }

        // Event handler for text changed event of input box
        private void InputBox_TextChanged(object sender, EventArgs e)
        {
            // Any edit clears the green or orange result colour that write_back gave the box.
            TextBox inputBox = sender as TextBox;
            if (inputBox != null)
            {
                // Update UI or perform validation
                inputBox.BackColor = System.Drawing.Color.White;
            }
        }


        // Event handler for selected index changed event of combobox
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does the same for dropdowns; update_value also triggers it when it clears the
            // selection.
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null)
            {
                // Update UI or perform validation
                comboBox.BackColor = System.Drawing.Color.White;
            }
        }



        /// <summary>
        /// Save All runs the same input checks as Connect. It then writes each row in panelTable
        /// with the unchanged-value check on, awaiting one request before the next.
        /// </summary>
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            if (this.devicenametextBox1.Text == "")
            {
                MessageBox.Show("Input field Device Name cannot be empty. Please enter Device Name.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.devicetypecomboBox1.Text == "")
            {
                MessageBox.Show("Input field Device Type cannot be empty. Please select it from the dropdown list.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.slaveidnumericupdown.Value <= 0)
            {
                MessageBox.Show("Input field Slave Id cannot be 0. Please enter valid Slave Id.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Find the parent panel
                Panel parentPanel = FindPanelRecursive(this, "panelTable");

                // A write that throws stops the rows after it, closes its spinner and says so.
                try
                {
                    // Loop through the controls in reverse order
                    for (int i = parentPanel.Controls.Count - 1; i >= 0; i--)
                    {
                        // Walks from the last child to the first, so rows are written from the
                        // last added back to the first.
                        Control panelTowrite = parentPanel.Controls[i];
                        Panel _panelTowrite = panelTowrite as Panel;
                        // The header is skipped by name and separators by parameter_list; a row
                        // that fails validation only shows its message and the loop moves on to
                        // the next row.
                        if (_panelTowrite != null && panelTowrite.Name != headerpanel.Name)
                        {
                            if (parameter_list.Contains(panelTowrite.Name))
                                await this.write_back(_panelTowrite, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            Cursor.Current = Cursors.Default;
                            if (!this.spinner.IsDisposed)
                            {
                                this.spinner.Close();
                            }
                        }));
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        if (!this.spinner.IsDisposed)
                            this.spinner.Close();
                    }
                    this.bw.CancelAsync();
                    MessageBox.Show("Error occured while writing the value. ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draw background and border for the dropdown item
            if (e.Index < 0) return;
            e.DrawBackground();

            // Retrieve the combobox items
            ComboBox comboBox = (ComboBox)sender;


            // Get the text of the item
            string itemText = comboBox.Items[e.Index].ToString();

            // Calculate the center location for the item text
            SizeF textSize = e.Graphics.MeasureString(itemText, e.Font);
            float textX = (e.Bounds.Width - textSize.Width) / 2;
            float textY = (e.Bounds.Height - textSize.Height) / 2;

            // Draw the item text at the center location
            e.Graphics.DrawString(itemText, e.Font, Brushes.Black, textX, textY);

            // Draw the border for the item (if required)
            e.DrawFocusRectangle();


        }

        /// <summary>
        /// Per-row Save: the clicked button's parent is the row panel. It is written with the
        /// unchanged-value check off, so a value equal to the stored one is still sent.
        /// </summary>
        private async void save_button_handler(object sender, EventArgs e)
        {
            // When a single register is provided for write back

            Button clickedbutton = sender as Button;
            Panel parentpanel = clickedbutton.Parent as Panel;
            // A write that throws (an unreachable platform, a register that could not be read)
            // closes its spinner here and says so.
            try
            {
                await this.write_back(parentpanel, true);
            }
            catch (Exception ex)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!this.spinner.IsDisposed)
                        {
                            this.spinner.Close();
                        }
                    }));
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    if (!this.spinner.IsDisposed)
                        this.spinner.Close();
                }
                this.bw.CancelAsync();
                MessageBox.Show("Error occured while writing the value. ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes one row. It reads the row's controls by name and, when single_write_back is
        /// false, skips unchanged values. It checks input box values against the row's limits. It
        /// builds the tag value: a merged register word, a hex integer, or a scaled or plain value.
        /// It posts that to /writeback/ and marks the result on the row. On success it applies the
        /// parameter's map entry to other rows.
        /// </summary>
        private async Task write_back(Panel parentpanel, bool single_write_back)
        {
            // Define the variables to be written back
            string selecteditem = "";
            // What is sent for the parameter: the escaped item text for Dropdown, the box text for
            // InputBox and Hex-InputBox, the bit control's value, the mapped number for
            // Hex-Dropdown, or the hex text for Hex-string.
            string current_value = "";
            string parameter = "";
            string register_address = "";
            string address_flag = "";
            string component_type = "";
            int new_value = 0;
            string min = string.Empty;
            string max = string.Empty;
           
            // The merged 16-bit word for bit and Hex rows; after a successful Hex write it becomes
            // the stored value.
            ushort write_back_value=0;
            // The parsed Hex-string value, or -1 when the text is not valid hex.
            int hex_value = 0;
            // Each row holds one value control, so current_value and component_type come from that
            // control, while the labels fill in name, address and limits.
            foreach (Control child in parentpanel.Controls)
            {
                if (child.Name == "Dropdown")
                {
                    // Parse the drop down selection
                    ComboBox combobox = child as ComboBox;
                    String newconcat = combobox.Text;
                    // Turns "." and "$" back into the escape tokens, so "1.5" is sent as "1>>>5".
                    newconcat = newconcat.Replace(".",this.dot);
                    newconcat = newconcat.Replace("$",this.dollar);
                    current_value = newconcat;
                    component_type = "Dropdown";
                }
                else if (child.Name == "InputBox")
                {
                    // Parse the text from input box
                    current_value = child.Text;
                    component_type = "InputBox";
                }
                else if (child.Name == "lblParameter")
                {
                    // Parse the parameter name
                    Label label1 = child as Label;
                    // The name is the label text, which addrow set to the parameter; it keys every
                    // dictionary lookup below.
                    parameter = child.Text;
                }
                else if (child.Name == "lblAddress")
                {
                    // Parse the  address and address flag
                    Label label2 = child as Label;
                    register_address = child.Text;
                    // "100-H" gives address "100" and flag "H"; plain rows have no '-' and keep
                    // the whole text, with an empty flag.
                    if(register_address.Contains('-'))
                    {
                        string[] parts = register_address.Split('-');
                        register_address = parts[0];
                        address_flag = parts[1];
                        
                    }


                }
                else if (child.Name == "lblmin")
                {
                    // Get the minimum and maximum value 
                    min = child.Text;
                }
                else if (child.Name == "lblmax")
                {
                    // Get the minimum and maximum value 
                    Label maxlabel = child as Label;
                    max = child.Text;
                }
                else if (child.Name == "bitcontrol")
                {
                    BitWiseControls.BitCheckBoxControl bitWiseControl1 = child as BitWiseControls.BitCheckBoxControl;
                 
                    // This text must parse as a UInt16 later in UpdateByteValue.
                    current_value = bitWiseControl1.GetValueAsParameter();
                    component_type = "bit";
                }
                else if (child.Name == "Hex-InputBox")
                {
                    
                    component_type = "Hex-InputBox";
                    current_value = child.Text;
                }
                else if (child.Name == "Hex-Dropdown")
                {
                    
                    component_type = "Hex-Dropdown";
                    ComboBox combobox = child as ComboBox;
                    String newconcat = combobox.Text;
                    newconcat = newconcat.Replace(".", this.dot);
                    newconcat = newconcat.Replace("$", this.dollar);
                    // selecteditem keeps the escaped item text, such as "1>>>5", for the unchanged
                    // check and the min/max map lookup.
                    selecteditem = newconcat;
                    // When the parameter has no values map or the item is not a key, current_value
                    // stays empty and the empty-value check below drops the write.
                    if(this.paramater_values_map.ContainsKey(parameter))
                    {
                        Dictionary<string, object> valuesmap = this.paramater_values_map[parameter];
                        if(valuesmap.ContainsKey(selecteditem))
                        {
                            current_value = valuesmap[selecteditem].ToString();
                        }
                    }
                }
                else if (child.Name == "Hex-string")
                {
                    component_type = "Hex-string";
                    current_value = child.Text;
                    // Needs the 0x prefix: "0x00FF" gives 255, anything invalid gives -1.
                    hex_value = ConvertHexToInt(current_value);
                    if(hex_value == -1 )
                    {
                        MessageBox.Show("Invalid hex value.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Returns before any request, so no spinner is open yet.
                        return;
                    }
                }
            }

            // Check if the parameter already  exists
            if (this.paramater_value.ContainsKey(parameter))
            {
                // A known parameter with an empty value is not sent at all, in either save mode.
                if (current_value == "")
                {
                    return;
                }
                // Save All skips a row whose value equals the stored one; the per-row Save always
                // goes on.
                if (!single_write_back)
                {
                    if (component_type == "Hex-Dropdown")
                    {
                        // Hex-Dropdown compares its escaped item text, not the mapped number.
                        if (this.paramater_value[parameter] == selecteditem)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (this.paramater_value[parameter] == current_value)
                        {
                            return;
                        }
                    }
                }
            }

            // if value is not valid then return
            if(component_type == "InputBox" || component_type == "Hex-InputBox" )
            {
                float minfval = 0;
                float maxfval = 0;
                float curfval = 0;
                
                
                // Whole numbers are checked against limits parsed as int, or as float when the
                // limit has a fraction; a limit that is neither, such as empty text, is not
                // checked. With min "0" and max "100", the value "150" gets the maximum message.
                if(int.TryParse(current_value, out new_value))
                {
                    // If successfully parsed, newValue will contain the converted integer value
                    
                    if (int.TryParse(min, out int minval))
                    {
                        // If successfully parsed, newValue will contain the converted integer value
                        
                        if (new_value < minval)
                        {
                            MessageBox.Show("Current value must be greater than or equal to the minimum value.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        if (float.TryParse(min, out float minvalf))
                        {
                            // If successfully parsed, newValue will contain the converted integer value

                            if (new_value < minvalf)
                            {
                                MessageBox.Show("Current value must be greater than or equal to the minimum value.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }

                    if (int.TryParse(max, out int maxval))
                    {
                        // If successfully parsed, newValue will contain the converted integer value

                        if (new_value > maxval)
                        {
                            MessageBox.Show("Current value must be less than or equal to the maximum value.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        if (float.TryParse(max, out float maxvalf))
                        {
                            // If successfully parsed, newValue will contain the converted integer value

                            if (new_value > maxvalf)
                            {
                                MessageBox.Show("Current value must be less than or equal to the maximum value.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }

                } 
                else
                {
                    // Fractional input such as "12.5" is checked against limits parsed as float
                    // only; text that is not a number is refused.
                    if (float.TryParse(current_value, out float newfval))
                    {
                        // If successfully parsed, newValue will contain the converted integer value

                        if (float.TryParse(min, out minfval))
                        {
                            // If successfully parsed, newValue will contain the converted integer value

                            if (newfval < minfval)
                            {
                                MessageBox.Show("Current value must be greater than or equal to the minimum value.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }

                        if (float.TryParse(max, out maxfval))
                        {
                            // If successfully parsed, newValue will contain the converted integer value

                            if (newfval > maxfval)
                            {
                                MessageBox.Show("Current value must be less than or equal to the maximum value.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Current value must be a number.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
             }
              


            // Create the JSON object for the write back
            JObject jsonObject = new JObject();
            // jsonObject1 becomes the "tags" object and holds one entry: the parameter and the
            // value to write.
            JObject jsonObject1 = new JObject();

            jsonObject = new JObject();
            // Carries the same device fields as the connect request, plus the tags below.
            jsonObject.Add("bypass_session", true);
            jsonObject.Add("method", "POST");
            jsonObject.Add("gateway_name", this.selectedgateway);
            jsonObject.Add("device_name", this.devicenametextBox1.Text);
            jsonObject.Add("device_type", this.devicetypecomboBox1.SelectedItem.ToString());
            jsonObject.Add("slave_id", this.slaveidnumericupdown.Value);
            jsonObject.Add("user", this.slaveidnumericupdown.Value);

            // Byte-wise rows need the full register first because only part of it changes; the
            // read is a separate request with its own spinner.
            if (component_type == "bit" || component_type == "Hex-Dropdown" || component_type == "Hex-InputBox")
            {
               
                    // Read the single register 
                    await this.read_single_register(register_address);
                try
                {
                    // The row value and the register just read go into UpdateByteValue: with
                    // register 0xABCD and flag H, a Hex value of 18 yields 0x12CD (4813).
                    write_back_value = ConfigureDeviceDetails.UpdateByteValue(current_value, this.single_register_value, address_flag, component_type);
                }
                catch (InvalidDataException ex)
                {
                    // UpdateByteValue throws this only for Hex rows whose new byte equals the
                    // other byte already in the register, and nothing is sent. A read that left an
                    // empty value throws FormatException instead, which goes to the caller's
                    // catch.
                    MessageBox.Show("High and Low byte values cannot be same.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                jsonObject1.Add(parameter, write_back_value);
            }
            else
            {
                if(component_type == "Hex-string")
                {
                    // Sent as a number, so "0x00FF" goes out as 255.
                    jsonObject1.Add(parameter, hex_value);
                }
                else
                {
                    if (this.paramater_multilpication_factor.ContainsKey(parameter))
                    {
                        if (this.paramater_multilpication_factor[parameter] > 1)
                        {
                            // Scaled values go back multiplied and as text. Decimal arithmetic
                            // keeps the scale, so "23.5" with factor 10 is sent as "235.0", while
                            // "24" takes the integer path and is sent as "240".
                            if (current_value.Contains("."))
                            {
                                decimal current_valuer = Convert.ToDecimal(current_value);
                                current_valuer *= this.paramater_multilpication_factor[parameter];
                                jsonObject1.Add(parameter, current_valuer.ToString());
                            }
                            else
                            {
                                // Integer text must fit Int16 (-32768..32767), or Convert throws
                                // and the caller reports a write error.
                                int current_valuei = Convert.ToInt16(current_value);
                                current_valuei *= this.paramater_multilpication_factor[parameter];
                                jsonObject1.Add(parameter, current_valuei.ToString());
                            }
                        }
                        else
                        {
                            jsonObject1.Add(parameter, current_value);
                        }
                    }
                    else
                    {
                        jsonObject1.Add(parameter, current_value);
                    }
                }
            }
            jsonObject.Add("tags", jsonObject1);
            // The write's own spinner is shown only here, after every validation return.
            if (!this.bw.IsBusy)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.spinner = new Spinner();
                this.spinner.Show();
            }
            var content = new StringContent(jsonObject.ToString(), System.Text.Encoding.UTF8, "application/json");
            HttpResponseMessage response = await httpClient.PostAsync(SmartTargetURL + "/writeback/", content);

            var responseString = await response.Content.ReadAsStringAsync();
            // Parsed before the status check, so a reply that is not a JSON object throws to the
            // caller.
            var responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

            // msg is taken from the reply whether or not the write succeeded.
            string msg = "";
            foreach (var data in responseStr)
            {
                if (data.Key == "msg")
                {
                    msg = data.Value.ToString();
                }
            }
            if (response.IsSuccessStatusCode)
            {
                foreach (var data in responseStr)
                {
                    if (data.Key == "data")
                    {
                        // data maps each written parameter to true or false; a missing entry
                        // counts as false.
                        var rows = JsonConvert.DeserializeObject<Dictionary<string, bool>>(JsonConvert.SerializeObject(data.Value));
                        if(!rows.ContainsKey(parameter))
                        {
                            rows[parameter] = false;
                        }
                        
                        if (rows[parameter])
                        {
                            // Write Back successfull
                            string writebacktype = "";
                                                        
                            // Green marks the value control of a successful write; the bit control
                            // has none of these names and keeps its look.
                            foreach (Control child in parentpanel.Controls)
                            {
                                if (child.Name == "Dropdown" || child.Name == "Hex-Dropdown")
                                {
                                    ComboBox combobox = child as ComboBox;
                                    combobox.BackColor = Color.LightGreen;
                                    writebacktype = child.Name.ToString();
                                }
                                else if(child.Name == "InputBox" || child.Name == "Hex-InputBox" || child.Name == "Hex-string")
                                {
                                    child.BackColor = Color.LightGreen;
                                    writebacktype = child.Name.ToString();
                                }
                            }
                            // writebacktype is the name of the value control found above; a bit
                            // row sets none and falls to the last branch, which stores the bit
                            // control's value.
                            if (this.paramater_value.ContainsKey(parameter))
                            {
                                // Update the stored value
                                if( writebacktype == "bit" || writebacktype == "Hex-Dropdown" || writebacktype == "Hex-InputBox")
                                {
                                    // Hex rows store the merged 16-bit word, such as 4813, not the
                                    // byte shown.
                                    this.paramater_value[parameter] = write_back_value.ToString();
                                }
                                else if (writebacktype == "Hex-string")
                                {
                                    // Hex-string rows store decimal text, so "0x00FF" is stored as
                                    // "255".
                                    this.paramater_value[parameter] = hex_value.ToString();
                                }
                                else
                                {
                                    this.paramater_value[parameter] = current_value;
                                }
                            }

                            try
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    Cursor.Current = Cursors.Default;
                                    if (!this.spinner.IsDisposed)
                                    {
                                        this.spinner.Close();
                                    }
                                }));
                            }
                            catch (Exception)
                            {
                                Cursor.Current = Cursors.Default;
                                if (!this.spinner.IsDisposed)
                                    this.spinner.Close();
                            }
                            this.bw.CancelAsync();

                            // Enable / Disable depending on the device map

                            bool update_values_map = false;
                            // The four flags come from the parameter's map entry, and a missing
                            // key leaves a flag false. The blocks run in this order, so a factor
                            // changed by min_max is already in place when update_min scales its
                            // limit.
                            bool update_min_max = false;
                            bool update_min = false;
                            bool disable_tags = false;
                            Dictionary<string, Dictionary<string, int>> valuesMap = new Dictionary<string, Dictionary<string, int>>();
                            Dictionary<string, Dictionary<string, string>> update_min_max_valuesMap = new Dictionary<string, Dictionary<string, string>>();
                            List<string> tags = new List<string>();
                            Dictionary<string, List<string>> disable_map = new Dictionary<string, List<string>>();

                            if (this.mapping.ContainsKey(parameter))
                            {
                                // The round trip through JSON turns the stored object into a
                                // dictionary of parsed values.
                                Dictionary<string, object> maps = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(this.mapping[parameter]));
                                Object update_values_map_res;
                                if (maps.TryGetValue("update_values_map", out update_values_map_res))
                                {
                                    update_values_map = Convert.ToBoolean(update_values_map_res);
                                }
                                Object update_min_max_res;
                                if (maps.TryGetValue("update_min_max", out update_min_max_res))
                                {
                                    update_min_max = Convert.ToBoolean(update_min_max_res);
                                }
                                Object update_min_res;
                                if (maps.TryGetValue("update_min", out update_min_res))
                                {
                                    update_min = Convert.ToBoolean(update_min_res);
                                }
                                Object disable_tags_res;
                                if (maps.TryGetValue("disable_tags", out disable_tags_res))
                                {
                                    disable_tags = Convert.ToBoolean(disable_tags_res);
                                }

                                if (update_values_map)
                                {
                                    // tags_map is a list of groups, each naming tags and a
                                    // values_map; each group is applied in turn, with the written
                                    // value as the key.
                                    if (maps.TryGetValue("tags_map", out Object tags_map) && tags_map is JArray)
                                    {
                                        // Convert JArray to a list of maps
                                        List<Dictionary<string, object>> value_maps = ((JArray)tags_map).ToObject<List<Dictionary<string, object>>>();
                                        // Process the parsed struct as required
                                        if (value_maps != null)
                                        {
                                            foreach (var value_map in value_maps)
                                            {
                                                Object tagsres;
                                                if (value_map.TryGetValue("tags", out tagsres) && tagsres is JArray)
                                                {
                                                    // A group without a tags entry reuses the list of
                                                    // the group before it; valuesMap carries over the
                                                    // same way.
                                                    tags = ((JArray)tagsres).ToObject<List<string>>();
                                                }

                                                Object value_map_res;
                                                if (value_map.TryGetValue("values_map", out value_map_res) && value_map_res is JObject)
                                                {
                                                    valuesMap = ((JObject)value_map_res).ToObject<Dictionary<string, Dictionary<string, int>>>();
                                                }
                                                // The key is the escaped item text for a Dropdown
                                                // row and the mapped number for a Hex-Dropdown.
                                                this.update_value(current_value, tags, valuesMap);
                                            }
                                        }
                                    }
                                }
                                if (update_min_max)
                                {
                                    Object tagsres;
                                    if (maps.TryGetValue("tags", out tagsres) && tagsres is JArray)
                                    {
                                        tags = ((JArray)tagsres).ToObject<List<string>>();
                                    }

                                    Object minmax_res;
                                    if (maps.TryGetValue("min_max", out minmax_res) && minmax_res is JObject)
                                    {
                                        update_min_max_valuesMap = ((JObject)minmax_res).ToObject<Dictionary<string, Dictionary<string, string>>>();
                                    }
                                    // The min_max lookup uses a Hex-Dropdown's escaped item text,
                                    // and current_value keeps that text for update_min and
                                    // disable_tags below.
                                    if (component_type == "Hex-Dropdown")
                                    {
                                        current_value = selecteditem;
                                    }
                                    this.update_min_max_value(current_value, tags, update_min_max_valuesMap);
                                }
                                if (update_min)
                                {
                                    Object tagsres;
                                    if (maps.TryGetValue("tags", out tagsres) && tagsres is JArray)
                                    {
                                        tags = ((JArray)tagsres).ToObject<List<string>>();
                                    }

                                    // Sets each tag row's minimum from the written value;
                                    // update_min_value holds the arithmetic.
                                    this.update_min_value(current_value, tags);
                                }
                                if (disable_tags)
                                {
                                    Object disable_res;
                                    if (maps.TryGetValue("disable_map", out disable_res) && disable_res is JObject)
                                    {
                                        // disable_map lists, for each written value, the rows to
                                        // disable; enable_tags limits which rows this may touch.
                                        disable_map = ((JObject)disable_res).ToObject<Dictionary<string, List<string>>>();
                                    }

                                    Object etags;
                                    if (maps.TryGetValue("enable_tags", out etags) && etags is JArray)
                                    {
                                        tags = ((JArray)etags).ToObject<List<string>>();
                                    }
                                    this.disable_tags(current_value, disable_map, tags);
                                }
                            }
                        }
                        else
                        {
                            // Write Back failure
                            foreach (Control child in parentpanel.Controls)
                            {
                                // Orange marks a refused write, but only on plain Dropdown and
                                // InputBox rows; Hex and bit rows keep their colour.
                                if (child.Name == "Dropdown")
                                {
                                    ComboBox combobox = child as ComboBox;
                                    combobox.BackColor = System.Drawing.Color.FromArgb(255, 167, 38);
                                }
                                else if (child.Name == "InputBox")
                                {
                                    child.BackColor = System.Drawing.Color.FromArgb(255, 167, 38);
                                }
                            }
                            try
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    Cursor.Current = Cursors.Default;
                                    if (!this.spinner.IsDisposed)
                                    {
                                        this.spinner.Close();
                                    }
                                }));
                            }
                            catch (Exception)
                            {
                                Cursor.Current = Cursors.Default;
                                if (!this.spinner.IsDisposed)
                                    this.spinner.Close();
                            }
                            this.bw.CancelAsync();
                            if (msg != "")
                            {
                                MessageBox.Show(msg ?? "", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show($"Couldn't write the value {current_value} to register address {register_address} for parameter {parameter}." +
                                                " Please check logs for more details.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        // Read all the value / Update value 
                        foreach (Control child in parentpanel.Controls)
                        {
                            // Bit rows are read again after every write that got a data reply,
                            // success or not, so the checkboxes show what the device now holds; a
                            // failed read leaves an empty value, and Convert.ToUInt32 then throws
                            // to the caller.
                            if (child.Name == "bitcontrol")
                            {
                                await this.read_single_register(register_address);
                                BitWiseControls.BitCheckBoxControl bitWiseControl1 = child as BitWiseControls.BitCheckBoxControl;
                                bitWiseControl1.Value = Convert.ToUInt32(single_register_value);
                                if (address_flag == "H")
                                {
                                    bitWiseControl1.ShowFirstNBits(8);
                                }
                                else
                                {
                                    bitWiseControl1.ShowLastNBits(8);
                                }
                            }
                        }

                    }

                }
            }
            else
            {
                // Write Back failure
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!this.spinner.IsDisposed)
                        {
                            this.spinner.Close();
                        }
                    }));
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    if (!this.spinner.IsDisposed)
                        this.spinner.Close();
                }
                this.bw.CancelAsync();
                // On an error status the platform's msg is shown whenever the key exists, even
                // when it is empty; otherwise the message names the value, address and parameter.
                if (responseStr.ContainsKey("msg"))
                {
                    MessageBox.Show(msg ?? "", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show($"Couldn't write the value {current_value} to register address {register_address} for parameter {parameter}." +
                                    " Please check logs for more details.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// For each tag row holding a plain Dropdown, replaces its items with the keys of
        /// valuesMap[currentval] and clears the selection. The int values are not used. A missing
        /// panel, a row without a Dropdown, or a value that is not a key leaves that row unchanged.
        /// </summary>
        private void update_value(string currentval, List<string> Tags, Dictionary<string, Dictionary<string, int>> valuesMap)
        {
            Panel parentPanel = FindPanelRecursive(this, "panelTable");
            foreach (String tag in Tags)
            {
                Panel childPanel = FindPanelRecursive(parentPanel, tag);
                if (childPanel != null)
                {
                    // Find the ComboBox control within the Panel
                    ComboBox comboBox = null;
                    foreach (Control control in childPanel.Controls)
                    {
                        if (control is ComboBox && control.Name == "Dropdown")
                        {
                            comboBox = control as ComboBox;
                            break;
                        }
                    }

                    if (comboBox != null)
                    {
                        if (valuesMap.TryGetValue(currentval, out Dictionary<string, int> new_values_map))
                        {
                            if (new_values_map != null)
                            {
                                // Clear the existing items in the ComboBox
                                comboBox.SelectedIndex = -1;
                                // Resets the result colour along with the items.
                                comboBox.BackColor = System.Drawing.Color.White; ;
                                comboBox.Items.Clear();

                                // Populate the ComboBox control with the data from the dictionary
                                foreach (KeyValuePair<string, int> kvp in new_values_map)
                                {
                                    // The new keys go in as they are, without undoing the escape
                                    // tokens, and paramater_values_map is not updated.
                                    comboBox.Items.Add(kvp.Key.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each tag row, looks up valuesMap[currentval] and sets the row's min and max labels
        /// and its scale factor from the min, max and multiplication_factor keys; other keys are
        /// ignored, and a row missing either label is skipped. write_back checks input boxes
        /// against these label texts, so the new limits apply from the next write.
        /// </summary>
        private void update_min_max_value(string currentval, List<string> Tags, Dictionary<string, Dictionary<string, string>> valuesMap)
        {
            Panel parentPanel = FindPanelRecursive(this, "panelTable");
            foreach (String tag in Tags)
            {
                Panel childPanel = FindPanelRecursive(parentPanel, tag);
                if (childPanel != null)
                {
                    // Find the minimum and maximum labels within the Panel
                    Label lablemin = null;
                    Label lablemax = null;
                    foreach (Control control in childPanel.Controls)
                    {
                        if (control.Name == "lblmin")
                        {
                            lablemin = control as Label;
                        }
                        if (control.Name == "lblmax")
                        {
                            lablemax = control as Label;
                        }
                    }

                    if (lablemin != null && lablemax != null)
                    {
                        // A value with no entry leaves this row's labels and factor unchanged.
                        if (valuesMap.TryGetValue(currentval, out Dictionary<string, string> new_values_map))
                        {
                            if (new_values_map != null)
                            {
                                // Update the minimum, maximum and multiplication factor
                                foreach (KeyValuePair<string, string> kvp in new_values_map)
                                {
                                    if (kvp.Key.ToString().Equals("min"))
                                    {
                                        lablemin.Text = kvp.Value.ToString();
                                    }
                                    if (kvp.Key.ToString().Equals("max"))
                                    {
                                        lablemax.Text = kvp.Value.ToString();
                                    }
                                    if(kvp.Key.ToString().Equals("multiplication_factor"))
                                    {
                                        // Keyed by the tag, which is the dependent row's parameter
                                        // name, so later writes to that row and update_min_value
                                        // use this factor.
                                        this.paramater_multilpication_factor[tag] = Convert.ToInt16(kvp.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets each tag row's minimum to just above the written value, scaled by that row's
        /// factor: "24" with factor 10 gives 241, "23.5" with factor 10 gives 235.1, and "24" with
        /// no factor gives 25.
        /// </summary>
        private void update_min_value(string currentval, List<string> Tags)
        {
            Panel parentPanel = FindPanelRecursive(this, "panelTable");
            foreach (String tag in Tags)
            {
                Panel childPanel = FindPanelRecursive(parentPanel, tag);
                if (childPanel != null)
                {
                    // Find the minimum label within the Panel
                    Label lablemin = null;
                    String min_text;
                    try
                    {
                        // If minimum = Current value + 1
                        if (currentval.Contains("."))
                        {
                            // Fractional values step up by 0.1 after scaling.
                            Double dmin_val = Convert.ToDouble(currentval);
                            if (this.paramater_multilpication_factor.ContainsKey(tag))
                            {
                                if (this.paramater_multilpication_factor[tag] > 1)
                                {
                                    dmin_val *= this.paramater_multilpication_factor[tag];
                                }
                            }
                            dmin_val += 0.1;
                            min_text = dmin_val.ToString();
                        }
                        else
                        {
                            // Int16.Parse throws on text that is not a whole number in
                            // -32768..32767; the empty catch then leaves that row's label as it
                            // was.
                            int minval = Int16.Parse(currentval);
                            if (this.paramater_multilpication_factor.ContainsKey(tag))
                            {
                                if (this.paramater_multilpication_factor[tag] > 1)
                                {
                                    minval *= this.paramater_multilpication_factor[tag];
                                }
                            }
                            minval += 1;
                            min_text = minval.ToString();
                        }

                        foreach (Control control in childPanel.Controls)
                        {
                            if (control.Name == "lblmin")
                            {
                                lablemin = control as Label;
                                lablemin.Text = min_text;
                            }
                        }
                    }
                    catch
                    {
                        // do nothing
                    }
                }
            }
        }

        private void minimumvalueHeader_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When currentval is a key of disable_map, each row panel named in enable_tags gets its
        /// text boxes, dropdowns and buttons disabled if the row is in that key's list, and enabled
        /// otherwise. With {"Auto": ["B"]} and enable_tags ["A", "B"], writing "Auto" enables A and
        /// disables B; a value with no key changes nothing.
        /// </summary>
        private void disable_tags(string currentval, Dictionary<string, List<string>> disable_map, List<string> enable_tags)
        {
            Panel parentPanel = FindPanelRecursive(this, "panelTable");
            if (parentPanel != null)
            {
                if (disable_map.ContainsKey(currentval))
                {
                    List<string> disabletags = disable_map[currentval];
                    foreach (Control control in parentPanel.Controls)
                    {
                        // Only direct children of panelTable are looked at, which is where addrow
                        // puts the rows.
                        if (control is Panel childPanel)
                        {
                            if (enable_tags.Contains(childPanel.Name))
                            {
                                bool disableflag = disabletags.Contains(childPanel.Name);
                                foreach (Control control1 in childPanel.Controls)
                                {
                                    // Other controls, such as the bit control, keep their state.
                                    if (control1 is TextBox || control1 is ComboBox || control1 is Button)
                                    {
                                        control1.Enabled = !disableflag;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one register: posts the device fields plus register_address to /connect/ and
        /// stores the first value of the reply in single_register_value. The reply must be a JSON
        /// object of integer values. A non-success status shows a read error; an exception shows
        /// its text. In both cases, and when the reply holds no entries, the stored value becomes
        /// an empty string.
        /// </summary>
        private async Task read_single_register(string register_address)
        {
            try
            {
                JObject jsonObject = new JObject();
                jsonObject = new JObject();
                jsonObject.Add("bypass_session", true);
                jsonObject.Add("method", "POST");
                jsonObject.Add("gateway_name", this.selectedgateway);
                jsonObject.Add("device_name", this.devicenametextBox1.Text);
                jsonObject.Add("device_type", this.devicetypecomboBox1.SelectedItem.ToString());
                jsonObject.Add("slave_id", this.slaveidnumericupdown.Value);
                // This is the address part of lblAddress, without its byte flag.
                jsonObject.Add("register_address", register_address);
                if (!bw.IsBusy)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    spinner = new Spinner();
                    this.spinner.Show();
                }
                var content = new StringContent(jsonObject.ToString(), System.Text.Encoding.UTF8, "application/json");
                HttpResponseMessage response = await httpClient.PostAsync(SmartTargetURL + "/connect/", content);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            Cursor.Current = Cursors.Default;
                            if (!this.spinner.IsDisposed)
                            {
                                this.spinner.Close();
                            }
                        }));
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        if (!this.spinner.IsDisposed)
                            this.spinner.Close();
                    }
                    this.bw.CancelAsync();

                    var responseString = await response.Content.ReadAsStringAsync();
                    // Any non-integer value in the reply makes this throw, which leaves an empty
                    // value.
                    var responseStr = JsonConvert.DeserializeObject<Dictionary<string, int>>(responseString);

                    foreach (var data in responseStr)
                    {
                        // Only the first entry enumerated is kept, and the method returns at once.
                        this.single_register_value = data.Value;
                        return;
                    }
                }
                else
                {
                    try
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            Cursor.Current = Cursors.Default;
                            if (!this.spinner.IsDisposed)
                            {
                                this.spinner.Close();
                            }
                        }));
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        if (!this.spinner.IsDisposed)
                            this.spinner.Close();
                    }
                    this.bw.CancelAsync();
                    MessageBox.Show("Error occured while reading current values ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Reached when the status failed or the reply held no entries.
                single_register_value = "";
            }
            catch (Exception ex)
            {
                // Nothing was read, so the previous register's value must not stay for the merge.
                single_register_value = "";
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Cursor.Current = Cursors.Default;
                        if (!this.spinner.IsDisposed)
                        {
                            this.spinner.Close();
                        }
                    }));
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    if (!this.spinner.IsDisposed)
                        this.spinner.Close();
                }
                this.bw.CancelAsync();
                // Shows the full exception text, unlike the fixed message on a failed status.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Merges a byte into a 16-bit register word; _oldVal is the row's value and _newVal the
        /// register just read. For bit rows, H takes the high byte from the row value and keeps the
        /// register's low byte, and L does the reverse: row 0x1234 on register 0xABCD gives 0x12CD
        /// for H and 0xAB34 for L. For Hex rows the row value is the byte itself, placed high for H
        /// or low for L.
        /// </summary>
        static UInt16 UpdateByteValue(string _oldVal, object _newVal, string flag, string component_type)
        {
            // Both inputs go through Convert.ToUInt16, so an empty string or text outside 0..65535
            // throws FormatException or OverflowException.
            UInt16 oldVal = Convert.ToUInt16(_oldVal);
            UInt16 newVal = Convert.ToUInt16(_newVal);
            // for bit control only : override the other bits
            if (component_type == "bit")
            {
                if (flag == "H")
                {
                    UInt16 highByte = (UInt16)((oldVal >> 8) & 0xFF);
                    newVal = (UInt16)((newVal & 0xFF) | (highByte << 8));
                }
                else if (flag == "L")
                {
                    UInt16 lowByte = (UInt16)(oldVal & 0xFF);
                    newVal = (UInt16)((newVal & 0xFF00) | lowByte);
                }

            }
            else
            {
                // For Hex Control , User will have to enter valid data
                if (flag == "H")
                {
                    UInt16 lowByte = (UInt16)(newVal & 0xFF);
                    // The new high byte must differ from the register's low byte: row 18 on
                    // register 0xABCD (low byte 205) gives 0x12CD, while row 205 throws
                    // InvalidDataException.
                    if (lowByte == oldVal)
                    {
                        throw new InvalidDataException();
                    }
                    newVal = (UInt16)((newVal & 0xFF) | (oldVal << 8));
                }
                else if (flag == "L")
                {
                    UInt16 highByte = (UInt16)((newVal >> 8) & 0xFF);
                    // The same rule for L: row 52 on 0xABCD gives 0xAB34, while row 171, the high
                    // byte 0xAB, throws.
                    if (highByte == oldVal)
                    {
                        throw new InvalidDataException();
                    }
                    newVal = (UInt16)((newVal & 0xFF00) | (oldVal));
                }

            }

            // Any flag other than H or L falls through and returns the register word unchanged.
            return newVal;
        }

        /// <summary>
        /// Parses text like "0x1A" into 26. It returns -1 for a missing prefix ("1A"), nothing
        /// after the prefix ("0x"), a non-hex character, or a value above 0xFFFF ("0x10000").
        /// </summary>
        static int ConvertHexToInt(string hexString)
        {
            // Remove any leading or trailing spaces
            hexString = hexString.Trim();

            if (string.IsNullOrEmpty(hexString))
                return -1; // or handle the empty string case differently

            // Check if the hexString starts with "0x" or "0X"
            if (hexString.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                hexString = hexString.Substring(2);
            }
            else
            {
                return -1;
            }

            // Check if the hexString contains only hex characters (0-9, a-f, A-F)
            if (!Regex.IsMatch(hexString, "^[0-9A-Fa-f]+$"))
                return -1; // or handle the invalid hex string case differently

            // Text too long for an int, such as twenty hex digits, makes int.Parse throw, and the
            // catch returns -1; "0xFFFFFFFF" parses to a negative int and the range check refuses
            // it.
            try
            {
                // Convert the hex string to an integer
                int intValue = int.Parse(hexString, System.Globalization.NumberStyles.HexNumber);

                // Check if the integer value is within the range of 0-65535 (0xFFFF)
                if (intValue < 0 || intValue > 65535)
                    return -1;

                return intValue;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Formats a register value as "0x" plus four upper-case hex digits, so "4660" gives
        /// "0x1234"; null or empty text gives "". Convert.ToUInt16 throws on text outside 0..65535,
        /// and the exception reaches the catch in Load or Connect.
        /// </summary>
        static string ConvertIntToHex(string value)
        {
            if (value == null || value == "")
            {
                return "";
            }
            UInt16 intValue = Convert.ToUInt16(value);
            // Check if the integer value is within the range of 0-65535 (0xFFFF)
            if (intValue < 0 || intValue > 65535)
                throw new ArgumentOutOfRangeException(nameof(value), "Value must be between 0 and 65535 (0xFFFF)");

            // Convert the integer value to a string in hex format
            return String.Format("0x{0:X4}", intValue);
        }




        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }


        /// <summary>
        /// Marks the wheel event as handled when the dropdown lacks focus, so rolling the wheel
        /// over the table does not change a row's value; a focused dropdown behaves as usual. The
        /// cast holds because WinForms passes HandledMouseEventArgs for MouseWheel.
        /// </summary>
        private void ComboBox_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // Check if the combo box has the focus
            if (comboBox.Focused)
            {
                // No action needed here, let the default behavior occur
            }
            else
            {
                // Disable mouse scroll behavior on the combo box
                ((HandledMouseEventArgs)e).Handled = true;
            }

        }



        /// <summary>
        /// Disposes the designer's component container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout. panelTable scrolls and holds the 50-pixel headerpanel docked at its
        /// top; the header's labels set the row columns. panel1 at the top holds the name, type and
        /// slave id inputs (slave id 0..247) and the Connect button. Save All sits in panel3 below
        /// the table. This method also wires Load, Connect and Save All.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureDeviceDetails));
            this.ConfigureDeviceDetailsPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panelTable = new System.Windows.Forms.Panel();
            this.headerpanel = new System.Windows.Forms.Panel();
            this.maximumvalueHeader = new System.Windows.Forms.Label();
            this.minimumvalueHeader = new System.Windows.Forms.Label();
            this.srnoHeader = new System.Windows.Forms.Label();
            this.setValuesHeader = new System.Windows.Forms.Label();
            this.currentValueHeader = new System.Windows.Forms.Label();
            this.addressHeader = new System.Windows.Forms.Label();
            this.parameterHeader = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.slaveidnumericupdown = new System.Windows.Forms.NumericUpDown();
            this.devicetypecomboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.devicenametextBox1 = new System.Windows.Forms.TextBox();
            this.ConfigureDeviceDetailsPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panelTable.SuspendLayout();
            this.headerpanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slaveidnumericupdown)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigureDeviceDetailsPanel
            // 
            this.ConfigureDeviceDetailsPanel.BackColor = System.Drawing.Color.White;
            this.ConfigureDeviceDetailsPanel.Controls.Add(this.panel2);
            this.ConfigureDeviceDetailsPanel.Controls.Add(this.panel1);
            this.ConfigureDeviceDetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigureDeviceDetailsPanel.Location = new System.Drawing.Point(0, 0);
            this.ConfigureDeviceDetailsPanel.Margin = new System.Windows.Forms.Padding(2);
            this.ConfigureDeviceDetailsPanel.Name = "ConfigureDeviceDetailsPanel";
            this.ConfigureDeviceDetailsPanel.Size = new System.Drawing.Size(1264, 694);
            this.ConfigureDeviceDetailsPanel.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 65);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1264, 629);
            this.panel2.TabIndex = 1;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Controls.Add(this.panel3);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(12, 10);
            this.panel9.Margin = new System.Windows.Forms.Padding(2);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1237, 617);
            this.panel9.TabIndex = 12;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.Controls.Add(this.panelTable);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(2);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1237, 562);
            this.panel10.TabIndex = 3;
            // 
            // panelTable
            // 
            this.panelTable.AutoScroll = true;
            this.panelTable.BackColor = System.Drawing.Color.White;
            this.panelTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTable.Controls.Add(this.headerpanel);
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(0, 0);
            this.panelTable.Margin = new System.Windows.Forms.Padding(2);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new System.Drawing.Size(1237, 562);
            this.panelTable.TabIndex = 7;
            // 
            // headerpanel
            // 
            this.headerpanel.BackColor = System.Drawing.Color.White;
            this.headerpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerpanel.Controls.Add(this.maximumvalueHeader);
            this.headerpanel.Controls.Add(this.minimumvalueHeader);
            this.headerpanel.Controls.Add(this.srnoHeader);
            this.headerpanel.Controls.Add(this.setValuesHeader);
            this.headerpanel.Controls.Add(this.currentValueHeader);
            this.headerpanel.Controls.Add(this.addressHeader);
            this.headerpanel.Controls.Add(this.parameterHeader);
            this.headerpanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerpanel.Location = new System.Drawing.Point(0, 0);
            this.headerpanel.Margin = new System.Windows.Forms.Padding(2);
            this.headerpanel.Name = "headerpanel";
            this.headerpanel.Size = new System.Drawing.Size(1235, 50);
            this.headerpanel.TabIndex = 6;
            // 
            // maximumvalueHeader
            // 
            this.maximumvalueHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.maximumvalueHeader.AutoSize = true;
            this.maximumvalueHeader.BackColor = System.Drawing.Color.White;
            this.maximumvalueHeader.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maximumvalueHeader.Location = new System.Drawing.Point(1009, 10);
            this.maximumvalueHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.maximumvalueHeader.Name = "maximumvalueHeader";
            this.maximumvalueHeader.Size = new System.Drawing.Size(112, 20);
            this.maximumvalueHeader.TabIndex = 9;
            this.maximumvalueHeader.Text = "MaximumValue";
            // 
            // minimumvalueHeader
            // 
            this.minimumvalueHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minimumvalueHeader.AutoSize = true;
            this.minimumvalueHeader.BackColor = System.Drawing.Color.White;
            this.minimumvalueHeader.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimumvalueHeader.Location = new System.Drawing.Point(896, 10);
            this.minimumvalueHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.minimumvalueHeader.Name = "minimumvalueHeader";
            this.minimumvalueHeader.Size = new System.Drawing.Size(109, 20);
            this.minimumvalueHeader.TabIndex = 8;
            this.minimumvalueHeader.Text = "MinimumValue";
            this.minimumvalueHeader.Click += new System.EventHandler(this.minimumvalueHeader_Click);
            // 
            // srnoHeader
            // 
            this.srnoHeader.AutoSize = true;
            this.srnoHeader.BackColor = System.Drawing.Color.White;
            this.srnoHeader.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.srnoHeader.Location = new System.Drawing.Point(10, 10);
            this.srnoHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.srnoHeader.Name = "srnoHeader";
            this.srnoHeader.Size = new System.Drawing.Size(42, 20);
            this.srnoHeader.TabIndex = 7;
            this.srnoHeader.Text = "Sr.no";
            // 
            // setValuesHeader
            // 
            this.setValuesHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.setValuesHeader.AutoSize = true;
            this.setValuesHeader.BackColor = System.Drawing.Color.White;
            this.setValuesHeader.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setValuesHeader.Location = new System.Drawing.Point(1139, 10);
            this.setValuesHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.setValuesHeader.Name = "setValuesHeader";
            this.setValuesHeader.Size = new System.Drawing.Size(77, 20);
            this.setValuesHeader.TabIndex = 6;
            this.setValuesHeader.Text = "Set Values";
            // 
            // currentValueHeader
            // 
            this.currentValueHeader.AutoSize = true;
            this.currentValueHeader.BackColor = System.Drawing.Color.White;
            this.currentValueHeader.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentValueHeader.Location = new System.Drawing.Point(636, 10);
            this.currentValueHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.currentValueHeader.Name = "currentValueHeader";
            this.currentValueHeader.Size = new System.Drawing.Size(98, 20);
            this.currentValueHeader.TabIndex = 2;
            this.currentValueHeader.Text = "Current Value";
            // 
            // addressHeader
            // 
            this.addressHeader.AutoSize = true;
            this.addressHeader.BackColor = System.Drawing.Color.White;
            this.addressHeader.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addressHeader.Location = new System.Drawing.Point(525, 10);
            this.addressHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.addressHeader.Name = "addressHeader";
            this.addressHeader.Size = new System.Drawing.Size(62, 20);
            this.addressHeader.TabIndex = 1;
            this.addressHeader.Text = "Address";
            // 
            // parameterHeader
            // 
            this.parameterHeader.AutoSize = true;
            this.parameterHeader.BackColor = System.Drawing.Color.White;
            this.parameterHeader.Font = new System.Drawing.Font("Ebrima", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parameterHeader.Location = new System.Drawing.Point(66, 10);
            this.parameterHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.parameterHeader.Name = "parameterHeader";
            this.parameterHeader.Size = new System.Drawing.Size(77, 20);
            this.parameterHeader.TabIndex = 0;
            this.parameterHeader.Text = "Parameter";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.buttonSave);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 562);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1237, 55);
            this.panel3.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.BackColor = System.Drawing.Color.White;
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSave.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.Black;
            this.buttonSave.Location = new System.Drawing.Point(1144, 11);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(78, 28);
            this.buttonSave.TabIndex = 35;
            this.buttonSave.Text = "Save All";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(1249, 10);
            this.panel7.Margin = new System.Windows.Forms.Padding(2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(13, 617);
            this.panel7.TabIndex = 10;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(12, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1250, 10);
            this.panel6.TabIndex = 9;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(12, 627);
            this.panel5.TabIndex = 8;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.slaveidnumericupdown);
            this.panel1.Controls.Add(this.devicetypecomboBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.devicenametextBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1264, 65);
            this.panel1.TabIndex = 0;
            // 
            // slaveidnumericupdown
            // 
            this.slaveidnumericupdown.Location = new System.Drawing.Point(494, 30);
            this.slaveidnumericupdown.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.slaveidnumericupdown.Name = "slaveidnumericupdown";
            this.slaveidnumericupdown.Size = new System.Drawing.Size(120, 25);
            this.slaveidnumericupdown.TabIndex = 104;
            // 
            // devicetypecomboBox1
            // 
            this.devicetypecomboBox1.BackColor = System.Drawing.Color.White;
            this.devicetypecomboBox1.FormattingEnabled = true;
            this.devicetypecomboBox1.Location = new System.Drawing.Point(248, 30);
            this.devicetypecomboBox1.Name = "devicetypecomboBox1";
            this.devicetypecomboBox1.Size = new System.Drawing.Size(227, 25);
            this.devicetypecomboBox1.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(26, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Name";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Font = new System.Drawing.Font("Ebrima", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(635, 28);
            this.button2.Margin = new System.Windows.Forms.Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 28);
            this.button2.TabIndex = 6;
            this.button2.Text = "Connect";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.Connect_ClickAsync);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(491, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Slave Id ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(245, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Device Type";
            // 
            // devicenametextBox1
            // 
            this.devicenametextBox1.BackColor = System.Drawing.Color.White;
            this.devicenametextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.devicenametextBox1.Location = new System.Drawing.Point(28, 30);
            this.devicenametextBox1.Margin = new System.Windows.Forms.Padding(2);
            this.devicenametextBox1.Name = "devicenametextBox1";
            this.devicenametextBox1.Size = new System.Drawing.Size(201, 25);
            this.devicenametextBox1.TabIndex = 3;
            // 
            // ConfigureDeviceDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 694);
            this.Controls.Add(this.ConfigureDeviceDetailsPanel);
            this.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(752, 601);
            this.Name = "ConfigureDeviceDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Configuration";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ConfigureDeviceDetails_Load);
            this.ConfigureDeviceDetailsPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panelTable.ResumeLayout(false);
            this.headerpanel.ResumeLayout(false);
            this.headerpanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slaveidnumericupdown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel ConfigureDeviceDetailsPanel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Holds the header, the row panels and their separators; the code finds it by the name
        /// "panelTable".
        /// </summary>
        private System.Windows.Forms.Panel panelTable;
        /// <summary>
        /// Still the original header after DeletePanel swaps in a copy; afterward only its Name,
        /// Width and Height are read.
        /// </summary>
        private System.Windows.Forms.Panel headerpanel;
        private System.Windows.Forms.Label maximumvalueHeader;
        private System.Windows.Forms.Label minimumvalueHeader;
        private System.Windows.Forms.Label srnoHeader;
        private System.Windows.Forms.Label setValuesHeader;
        private System.Windows.Forms.Label currentValueHeader;
        private System.Windows.Forms.Label addressHeader;
        private System.Windows.Forms.Label parameterHeader;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox devicenametextBox1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The Connect button, wired to Connect_ClickAsync.
        /// </summary>
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// SelectedItem feeds device_type in the connect, read and write requests, so those need an
        /// item selected, not just typed text.
        /// </summary>
        private System.Windows.Forms.ComboBox devicetypecomboBox1;
        /// <summary>
        /// Maximum 247 with the default minimum of 0; the input checks refuse 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown slaveidnumericupdown;
    }
}
