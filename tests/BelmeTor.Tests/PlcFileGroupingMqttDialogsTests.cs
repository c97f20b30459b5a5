using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// The EtherNet/IP, file, grouping, MQTT, Melsec and Modbus data-source dialogs of the Data-Source Manager window
    /// (the BelmeTor form), opened as the data-source type list (new) and the window's list (edit) open them,
    /// against the connector services' stand-in (stubs/ConnectorService).
    /// </summary>
    [Collection("ui")]
    public class PlcFileGroupingMqttDialogsTests : IDisposable
    {
        readonly ConnectorService.Store store;
        readonly BelmeTor window;
        readonly Screens screens = new Screens();

        public PlcFileGroupingMqttDialogsTests(StandIn standIn)
        {
            store = standIn.Service.Store;
            // A dialog closer that an earlier test left running would close these dialogs too.
            (typeof(Ui).GetField("closer", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null) as IDisposable)?.Dispose();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            BelmeTor.TARGETURL = "http://127.0.0.1:60005/connector";
            common.read_properties("");
            window = new BelmeTor();
        }

        public void Dispose()
        {
            screens.Dispose();
            window.Dispose();
        }

        /// <summary>Drives the forms that open modally: a registered type gets its action once, any other form
        /// (message boxes) is recorded with its texts and answered Yes. A timer does not tick again while its
        /// tick runs (Mono), so each action runs with a timer of its own for the dialogs it opens.</summary>
        class Screens : IDisposable
        {
            public readonly List<string> Closed = new List<string>();
            readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();
            readonly Dictionary<Type, Action<Form>> actions = new Dictionary<Type, Action<Form>>();
            readonly HashSet<Form> handled = new HashSet<Form>();
            readonly Dictionary<Form, DateTime> loaders = new Dictionary<Form, DateTime>();
            readonly DateTime deadline = DateTime.Now.AddMinutes(2);
            Exception failure;

            public Screens()
            {
                Start();
            }

            System.Windows.Forms.Timer Start()
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Handle();
                timer.Start();
                timers.Add(timer);
                return timer;
            }

            void Handle()
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (DateTime.Now > deadline && !(form is BelmeTor))
                    {
                        failure = failure ?? new TimeoutException("Still open: " + form.GetType().Name + ": " + Ui.Texts(form));
                        form.Close();
                        continue;
                    }
                    if (form is loader && form.Visible)
                    {
                        // A "please wait" box shown by a background worker after its form already closed the one
                        // before would stay open: it is closed on its own thread.
                        if (!loaders.ContainsKey(form))
                            loaders[form] = DateTime.Now;
                        else if (DateTime.Now - loaders[form] > TimeSpan.FromSeconds(3))
                            form.BeginInvoke(new Action(form.Close));
                        continue;
                    }
                    if (!form.Visible || form is BelmeTor || !handled.Add(form))
                        continue;
                    if (actions.TryGetValue(form.GetType(), out Action<Form> action))
                    {
                        System.Windows.Forms.Timer inner = Start();
                        try
                        {
                            action(form);
                        }
                        catch (Exception e)
                        {
                            failure = failure ?? e;
                            form.Close();
                        }
                        inner.Dispose();
                        timers.Remove(inner);
                    }
                    else
                    {
                        Closed.Add(form.GetType().Name + ": " + Ui.Texts(form));
                        form.DialogResult = DialogResult.Yes;
                    }
                }
            }

            /// <summary>The action for the next forms of the type; a failure closes the form and is thrown by Check.</summary>
            public void On<T>(Action<T> action) where T : Form
            {
                actions[typeof(T)] = form => action((T)form);
            }

            /// <summary>The next open-file dialog (Mono's CommonDialog form) chooses the file.</summary>
            public void OpenFile(string path)
            {
                actions[typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic)] = dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                };
            }

            /// <summary>Waits until a message box holding the text has been answered.</summary>
            public void Said(string text)
            {
                Func<int> found = () => Closed.FindIndex(seen, c => c.Contains(text));
                Assert.True(Ui.Pump(() => found() >= 0), "No new message \"" + text + "\" in:\n" + string.Join("\n", Closed));
                seen = found() + 1;
            }

            int seen;

            public void Check()
            {
                if (failure != null)
                    throw new Exception("In a dialog: " + failure.Message + "\nMessages: " + string.Join("\n", Closed), failure);
            }

            public void Dispose()
            {
                timers.ForEach(t => t.Dispose());
            }
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First(c => c is T);
        }

        /// <summary>Presses the button once its form takes input (no "please wait" box over it).</summary>
        static void Click(Control root, string name)
        {
            Button button = Find<Button>(root, name);
            Assert.True(Ui.Pump(() => button.CanSelect), name + " cannot be pressed");
            button.PerformClick();
        }

        static void Set(Control root, params object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
            {
                Control control = root.Controls.Find((string)pairs[i], true).Single();
                if (control is ComboBox combo && combo.DropDownStyle == ComboBoxStyle.DropDownList)
                    combo.SelectedItem = pairs[i + 1];
                else if (control is RadioButton radio)
                    radio.Checked = (bool)pairs[i + 1];
                else if (control is CheckBox check)
                    check.Checked = (bool)pairs[i + 1];
                else
                    control.Text = (string)pairs[i + 1];
            }
        }

        /// <summary>Selects the rows of the list view whose first text (or the column given) is one of the names.</summary>
        static void Select(ListView list, params string[] names)
        {
            Select(list, 0, names);
        }

        static void Select(ListView list, int column, params string[] names)
        {
            foreach (ListViewItem item in list.Items)
                item.Selected = names.Contains(item.SubItems[column].Text);
        }

        void Connector(string name, string type, string connectorname, JObject details)
        {
            JArray connectors = store.Collection("connectors");
            connectors.OfType<JObject>().Where(c => (string)c["name"] == name).ToList().ForEach(c => c.Remove());
            connectors.Add(new JObject { ["index"] = connectors.Count + 100, ["name"] = name, ["type"] = type, ["connectorname"] = connectorname, ["details"] = details });
            store.Save();
        }

        JObject Saved(string collection) => ConnectorService.Metadatas.Find(store, collection);

        /// <summary>The saved data source, which must be there.</summary>
        JObject Stored(string collection)
        {
            JObject saved = Saved(collection);
            Assert.True(saved != null, "No data source " + collection + "; messages:\n" + string.Join("\n", screens.Closed));
            return saved;
        }

        /// <summary>
        /// Opens a new data source's dialog as the window's Create button does: the data-source type list, the type
        /// and the connector chosen, Next.
        /// </summary>
        void New(string type, string connector)
        {
            window.LoadConnectors();
            window.LoadDataSources();
            window.LoadDataSources2();
            ListView connectors = Ui.Field<ListView>(window, "listViewSavedConnectors");
            string name = connector?.Split(new[] { " - " }, StringSplitOptions.None).Last();
            Assert.True(Ui.Pump(() => (connector == null || connectors.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == name))
                && window.DataSourceList2.Count == store.Collection("datasources").Count));
            screens.On<DataSourceType>(picker =>
            {
                Set(picker, "comboBoxDSType", type);
                ComboBox list = Find<ComboBox>(picker, "comboBoxConnectors");
                Assert.True(Ui.Pump(() => connector == null || list.Items.Contains(connector)));
                list.SelectedItem = connector;
                Click(picker, "buttonNext");
                picker.Close();
            });
            typeof(BelmeTor).GetMethod("buttonCreateDataSource_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Opens the connector of the window's list for editing, as its Edit button does.</summary>
        void EditConnector(string name)
        {
            window.LoadConnectors();
            ListView list = Ui.Field<ListView>(window, "listViewSavedConnectors");
            Assert.True(Ui.Pump(() => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == name)));
            Assert.NotEqual(IntPtr.Zero, window.Handle);
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            Select(list, 1, name);
            typeof(BelmeTor).GetMethod("buttonEditConnector_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Opens the data source of the window's list for editing, as its Edit button does.</summary>
        void Edit(string collection)
        {
            window.LoadConnectors();
            window.LoadDataSources();
            ListView list = Ui.Field<ListView>(window, "listViewSavedDataSources");
            Assert.True(Ui.Pump(() => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[7].Text == collection) && window.ConnectorList.Count == store.Collection("connectors").Count));
            Assert.NotEqual(IntPtr.Zero, window.Handle);
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            Select(list, 7, collection);
            Assert.Equal(collection, list.SelectedItems.Cast<ListViewItem>().Single().SubItems[7].Text);
            typeof(BelmeTor).GetMethod("buttonEditDataSource_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Deletes the data source of the window's list, as its Delete button does.</summary>
        void Delete(string collection, string message)
        {
            window.LoadDataSources();
            ListView list = Ui.Field<ListView>(window, "listViewSavedDataSources");
            Assert.True(Ui.Pump(() => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[7].Text == collection)));
            Assert.NotEqual(IntPtr.Zero, window.Handle);
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            Select(list, 7, collection);
            typeof(BelmeTor).GetMethod("buttonDeleteDataSource_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
            screens.Said(message);
            Assert.Null(Saved(collection));
        }

        /// <summary>
        /// An EtherNet/IP dialog's batch save with its tags Run and Pause listed: refused with only the interval tag
        /// (Start Tag red), then with a default interval that is no whole number, then made with Run as Start Tag.
        /// </summary>
        void SaveABatchNeedingAStartTagAndAWholeNumberInterval(Form plc, string collection)
        {
            Set(plc, "comboBoxMedatataType", "Batch", "textBoxCollectionName", collection, "radioButtonBatch", true, "textBox_default_interval", "10");
            ClickLabel(plc, "comboBoxTrigger2_Click");
            Set(plc, "comboBoxTrigger2", "Pause");
            Click(plc, "buttonSave");
            Assert.Equal(Color.Red, Find<Label>(plc, "labelTrigger1").ForeColor);
            ClickLabel(plc, "comboBoxTrigger1_Click");
            Set(plc, "comboBoxTrigger1", "Run", "textBox_default_interval", "ten");
            Click(plc, "buttonSave");
            Assert.Equal(Color.Red, Find<Label>(plc, "labeldefault_interval").ForeColor);
            Set(plc, "textBox_default_interval", "10");
            Click(plc, "buttonSave");
            screens.Said("Metadata are created successfully");
            plc.Close();
        }

        /// <summary>An EtherNet/IP dialog's save refused for the frequency 1.5, then made with 2.</summary>
        void SaveRefusedForADecimalFrequencyAgain(Form plc, string type, string collection)
        {
            Set(plc, "comboBoxMedatataType", type, "textBoxCollectionName", collection, "textBoxFrequency", "1.5");
            Click(plc, "buttonSave");
            Assert.Equal(Color.Red, Find<RadioButton>(plc, "radioButtonRefreshRate").ForeColor);
            Set(plc, "textBoxFrequency", "2");
            Click(plc, "buttonSave");
            screens.Said("Metadata are created successfully");
            plc.Close();
        }

        /// <summary>Clicks a label or link of the form (its private Click or LinkClicked handler).</summary>
        static void ClickLabel(Form form, string handler)
        {
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            bool link = method.GetParameters()[1].ParameterType == typeof(LinkLabelLinkClickedEventArgs);
            method.Invoke(form, new object[] { null, link ? new LinkLabelLinkClickedEventArgs(null) : EventArgs.Empty });
        }

        /// <summary>A workbook (.xlsx) with the sheets given, their cells as inline strings.</summary>
        static string Workbook(params (string Name, string[][] Rows)[] sheets)
        {
            string path = Path.Combine(Path.GetTempPath(), "belmetor-book-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xlsx");
            const string ns = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(File.Create(path), System.IO.Compression.ZipArchiveMode.Create))
            {
                void Part(string name, string xml)
                {
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
                        writer.Write(xml);
                }
                Part("xl/workbook.xml", "<workbook xmlns='" + ns + "' xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'><sheets>"
                    + string.Concat(sheets.Select((sheet, i) => "<sheet name='" + sheet.Name + "' sheetId='" + (i + 1) + "' r:id='rId" + (i + 1) + "'/>")) + "</sheets></workbook>");
                Part("xl/_rels/workbook.xml.rels", "<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'>"
                    + string.Concat(sheets.Select((sheet, i) => "<Relationship Id='rId" + (i + 1) + "' Target='worksheets/sheet" + (i + 1) + ".xml'/>")) + "</Relationships>");
                for (int i = 0; i < sheets.Length; i++)
                    Part("xl/worksheets/sheet" + (i + 1) + ".xml", "<worksheet xmlns='" + ns + "'><sheetData>" + string.Concat(sheets[i].Rows.Select(row =>
                        "<row>" + string.Concat(row.Select(cell => "<c t='inlineStr'><is><t>" + cell + "</t></is></c>")) + "</row>")) + "</sheetData></worksheet>");
            }
            return path;
        }

        static string Csv(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "belmetor-tags-" + Guid.NewGuid() + ".csv");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void MelsecFxTagsAreAddedImportedEditedAndDeletedAndItsDataSourceIsSavedAndEdited()
        {
            Connector("FX1", "Melsec FX", "Melsec FX", new JObject { ["projectname"] = "FX1", ["ipaddress"] = "127.0.0.1", ["port"] = "5002" });
            Func<string, JObject> tag = name => store.Collection("melsec_tags").OfType<JObject>().FirstOrDefault(t => (string)t["projectname"] == "FX1" && (string)t["tagname"] == name);

            screens.On<MelsecTagsGeneric>(melsec =>
            {
                ListView source = Find<ListView>(melsec, "listViewSourceTagList");
                screens.On<Tags>(tags =>
                {
                    Set(tags, "textBoxTagName", "Temp", "textBoxTagAddress", "D200", "textBoxTagSize", "2", "comboBoxType", "number");
                    Click(tags, "buttonSave");
                    screens.Said("Melsec tag details saved!");
                    tags.Close();
                });
                Click(melsec, "buttonCreateMelsecTag");
                Assert.True(Ui.Pump(() => source.Items.Count == 1));
                Assert.Equal("D200", (string)tag("Temp")["tagaddress"]);

                screens.OpenFile(Csv("Tag name, Tag Address, Type,Tag Size\nSpeed,D100,number,2\nRunning,M10,bool,1\n"));
                Click(melsec, "buttonUploadCSV");
                screens.Said("Addedd successfully");
                Assert.True(Ui.Pump(() => source.Items.Count == 3));
                Assert.Equal("bool", (string)tag("Running")["type"]);

                // An edit renames the tag it was opened for.
                int index = (int)tag("Speed")["index"];
                screens.On<Tags>(tags =>
                {
                    Set(tags, "textBoxTagName", "Temp2", "textBoxTagAddress", "D102");
                    Click(tags, "buttonSave");
                    screens.Said("Melsec tag details saved!");
                    tags.Close();
                });
                Select(source, 1, "Speed");
                Click(melsec, "buttonEditTag");
                Assert.True(Ui.Pump(() => tag("Temp2") != null));
                Assert.Null(tag("Speed"));
                Assert.Equal(index, (int)tag("Temp2")["index"]);

                Assert.True(Ui.Pump(() => source.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "Temp2")));
                Select(source, 1, "Running");
                Click(melsec, "buttonDeleteTag");
                screens.Said("Tag Deleted Successfully!!!");
                Assert.Null(tag("Running"));

                Click(melsec, "buttonSave");
                Assert.Equal(Color.Red, Find<RadioButton>(melsec, "radioButtonRefreshRate").ForeColor);
                Assert.Equal(Color.Red, Find<Label>(melsec, "labelTableType").ForeColor);

                Assert.True(Ui.Pump(() => source.Items.Count == 2));
                // Temp is added after Temp2, whose name begins with it.
                Select(source, 1, "Temp2");
                Click(melsec, "buttonAdd");
                Select(source, 1, "Temp");
                Click(melsec, "buttonAdd");
                Set(melsec, "comboBoxMedatataType", "Batch", "textBoxCollectionName", "Line1", "textBoxClientIP", "127.0.0.1", "radioButtonRefreshRate", true, "textBoxFrequency", "5");
                Click(melsec, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                melsec.Close();
            });
            New("Melsec FX", "FX1");
            screens.Check();

            JObject saved = Saved("Batch-Line1");
            Assert.Equal(new[] { "Date_Time", "Temp2", "Temp" }, saved["conf"]["columninfo"].Select(c => (string)c["name"]));
            Assert.Equal("FX1", (string)saved["conf"]["dbname"]);
            Assert.Equal(5, (int)saved["frequency"]);

            screens.On<MelsecTagsGeneric>(melsec =>
            {
                Assert.True(Ui.Pump(() => Find<ListView>(melsec, "listViewUpdatedTagList").Items.Count == 3));
                Assert.Equal("127.0.0.1", Find<TextBox>(melsec, "textBoxClientIP").Text);
                Set(melsec, "textBoxFrequency", "10");
                Click(melsec, "buttonSave");
                screens.Said("Metadata updated in MongoDB!");
                melsec.Close();
            });
            Edit("Batch-Line1");
            screens.Check();
            Assert.True(10 == (int)Saved("Batch-Line1")["frequency"], Saved("Batch-Line1").ToString() + string.Join("\n", screens.Closed));
        }

        [Fact]
        public void AMelsecFxSaveRefusedForADecimalFrequencyCanBeMadeAgain()
        {
            Connector("FX2", "Melsec FX", "Melsec FX", new JObject { ["projectname"] = "FX2", ["ipaddress"] = "127.0.0.1", ["port"] = "5002" });
            store.Collection("melsec_tags").Add(new JObject { ["driver"] = "melsec", ["projectname"] = "FX2", ["index"] = 1, ["tagname"] = "Temp", ["tagaddress"] = "D200", ["type"] = "number", ["tagsize"] = 2 });
            store.Save();
            screens.On<MelsecTagsGeneric>(melsec =>
            {
                ListView source = Find<ListView>(melsec, "listViewSourceTagList");
                Assert.True(Ui.Pump(() => source.Items.Count == 1));
                Select(source, 1, "Temp");
                Click(melsec, "buttonAdd");
                Set(melsec, "comboBoxMedatataType", "Batch", "textBoxCollectionName", "Line3", "textBoxClientIP", "127.0.0.1", "radioButtonRefreshRate", true, "textBoxFrequency", "1.5");
                Click(melsec, "buttonSave");
                screens.Said("correct format");
                Set(melsec, "textBoxFrequency", "5");
                Click(melsec, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                melsec.Close();
            });
            New("Melsec FX", "FX2");
            screens.Check();
            Assert.Equal(5, (int)Stored("Batch-Line3")["frequency"]);
        }

        [Fact]
        public void AModbusDeviceTypeGetsTagsByCsvAddEditAndDeleteAndAModbusDataSourceIsSavedEditedAndDeleted()
        {
            JObject gateway = new JObject { ["gateway_name"] = "GW1", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["f_type"] = "tcp" };
            Connector("GW1", "Modbus", "Modbus", gateway);
            Func<JArray> deviceTags = () => (JArray)store.Collection("modbus_devices").FirstOrDefault(d => (string)d["device_name"] == "Pump")?["tags"];

            screens.On<Modbus_datasource>(modbus =>
            {
                screens.On<Modbus_Device_Configuration>(device =>
                {
                    ListView tags = Find<ListView>(device, "listViewSourceTagList");
                    Set(device, "textBoxDeviceName", "Pump");
                    screens.OpenFile(Csv("name, Register Address, DataType, DataType_Endian, DataType_Byteswap, Data Size, Funtion Call, Multiplication Factor,signal_Min,signal_Max,Measuring_Min, Measuring_Max,Multiplication Factor Tag 1,Operator 1,Multiplication Factor Tag 2,Operator 2,Mode\n"
                        + "Flow,100,float32,big,0,2,3,1,0,10,0,100,none,none,none,none,r\nPressure,102,int16,big,1,1,3,1,0,10,0,100,none,none,none,none,r\n"));
                    Click(device, "buttonUploadCSV");
                    screens.Said("Tags added successfully");
                    Assert.Equal(new[] { "Flow", "Pressure" }, tags.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                    Assert.Equal("little", tags.Items[1].SubItems[5].Text);

                    screens.On<Modbus_connector_Tag>(tag =>
                    {
                        Set(tag, "textBoxName", "Speed", "textBoxRegisterAddress", "110", "comboBoxDataType", "int16", "comboBoxEndian", "big", "comboBoxByteswap", "0", "textBoxSize", "1", "comboBoxFunctionCall", "3");
                        Click(tag, "buttonAddTag");
                    });
                    Click(device, "buttonCreateTag");
                    Assert.Equal(3, tags.Items.Count);
                    screens.On<Modbus_connector_Tag>(tag =>
                    {
                        Assert.Equal("100", Find<TextBox>(tag, "textBoxRegisterAddress").Text);
                        Set(tag, "textBoxRegisterAddress", "104");
                        Click(tag, "buttonAddTag");
                    });
                    Select(tags, 1, "Flow");
                    Click(device, "buttonEditTag");
                    Assert.Equal("104", tags.Items[0].SubItems[2].Text);
                    Select(tags, 1, "Pressure");
                    Click(device, "buttonDeleteTag");
                    Click(device, "buttonSave");
                    screens.Said("Device details saved successfully!");
                    device.Close();
                });
                ClickLabel(modbus, "labelAddDevice_Click");
                Assert.Equal(new[] { "Flow", "Speed" }, deviceTags().Select(t => (string)t["name"]));
                Assert.Equal(104, (int)deviceTags()[0]["register_address"]);

                ComboBox devices = Find<ComboBox>(modbus, "comboBoxDeviceName");
                Assert.True(Ui.Pump(() => devices.Items.Contains("Pump")));
                devices.SelectedItem = "Pump";
                ListView source = Find<ListView>(modbus, "listViewSourceTagList");
                Assert.True(Ui.Pump(() => source.Items.Count == 2));
                Click(modbus, "buttonAddAll");
                Set(modbus, "comboBoxMedatataType", "Archive", "textBoxCollectionName", "Pumps");
                Click(modbus, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(modbus, "labelDeviceName").ForeColor);
                Set(modbus, "textBoxDeviceName", "P1");
                Click(modbus, "buttonSave");
                screens.Said("Metadata is created successfully");
                modbus.Close();
            });
            New("Modbus", "GW1");
            screens.Check();

            JObject saved = Saved("Archive-Pumps");
            Assert.Equal("GW1", (string)saved["conf"]["dbname"]);
            Assert.Equal(new[] { "Flow", "Speed" }, saved["tags"].Select(t => (string)t["name"]));
            Assert.Equal(5, (int)saved["trigger_data"]["interval"]);

            screens.On<Modbus_datasource>(modbus =>
            {
                ListView columns = Find<ListView>(modbus, "listViewUpdatedTagList");
                Assert.True(Ui.Pump(() => columns.Items.Count == 3));
                Assert.Equal("big", columns.Items.Cast<ListViewItem>().Single(i => i.Text == "Flow").SubItems[7].Text);
                Set(modbus, "textBoxFrequency", "15");
                Click(modbus, "buttonSave");
                screens.Said("Metadata is updated successfully");
                modbus.Close();
            });
            Edit("Archive-Pumps");
            screens.Check();
            Assert.Equal(15, (int)Saved("Archive-Pumps")["trigger_data"]["interval"]);

            Delete("Archive-Pumps", "Collection Deleted successfully");
        }

        [Fact]
        public void ACompactLogixDataSourceTakesTagsFromThePlcAndACsvAndIsSavedEditedAndDeleted()
        {
            Connector("PLC1", "ETHERNET-IP", "Ethernet-IP (CompactLogix series)", new JObject { ["projectname"] = "PLC1", ["ipaddress"] = "127.0.0.1" });
            store.Collection("ethernet_ip_plc_tags").Add(JObject.Parse("{ 'ipaddress': '127.0.0.1', 'tags': [ { 'name': 'Tag10', 'datatype': 'number', 'size': 0 }, { 'name': 'Tag1', 'datatype': 'bool', 'size': 0 }, { 'name': 'Motor', 'datatype': 'number', 'size': 2 } ] }"));

            screens.On<EthernetIP_CompactLogix>(plc =>
            {
                TreeView tree = Find<TreeView>(plc, "treeViewTags");
                ListView columns = Find<ListView>(plc, "listViewUpdatedTagInfoList");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 3));
                Assert.Equal(new[] { "Motor[0]", "Motor[1]" }, tree.Nodes["Motor"].Nodes.Cast<TreeNode>().Select(n => n.Text));
                tree.Nodes["Tag10"].Checked = true;
                tree.Nodes["Tag1"].Checked = true;
                Click(plc, "buttonAdd");
                Assert.Equal(new[] { "Tag10", "Tag1" }, columns.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Removing Tag1 removes Tag1, not Tag10 whose name begins with it.
                columns.Items[1].Checked = true;
                Click(plc, "buttonRemove");
                Assert.Equal("Tag10", columns.Items.Cast<ListViewItem>().Single().Text);

                screens.OpenFile(Csv("name, datatype, Mode\nValve,bool,w\n"));
                Click(plc, "buttonCreateMelsecTag");
                Assert.Equal("w", ((Dictionary<string, string>)tree.Nodes["Valve"].Tag)["mode"]);

                Click(plc, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(plc, "labelTableType").ForeColor);
                Set(plc, "comboBoxMedatataType", "Batch", "textBoxCollectionName", "Line2", "textBoxFrequency", "5");
                Click(plc, "buttonSave");
                screens.Said("Metadata are created successfully");
                plc.Close();
            });
            New("ETHERNET-IP", "PLC1");
            screens.Check();
            JObject saved = Saved("Batch-Line2");
            Assert.Equal("Tag10", (string)saved["conf"]["columninfo"].Single()["address"]);
            Assert.Equal("PLC1", (string)saved["conf"]["dbname"]);

            screens.On<EthernetIP_CompactLogix>(plc =>
            {
                Assert.True(Ui.Pump(() => Find<ListView>(plc, "listViewUpdatedTagInfoList").Items.Count == 1 && Find<TextBox>(plc, "textBoxFrequency").Text == "5"));
                Set(plc, "textBoxFrequency", "20");
                Click(plc, "buttonSave");
                screens.Said("Metadata are created successfully");
                plc.Close();
            });
            Edit("Batch-Line2");
            screens.Check();
            Assert.Equal(20, (int)Saved("Batch-Line2")["trigger_data"]["interval"]);
            Delete("Batch-Line2", "Collection Deleted successfully");
        }

        [Fact]
        public void ACompactLogixBatchSaveNeedsAStartTagAndAWholeNumberDefaultInterval()
        {
            Connector("PLC2", "ETHERNET-IP", "Ethernet-IP (CompactLogix series)", new JObject { ["projectname"] = "PLC2", ["ipaddress"] = "127.0.0.2" });
            store.Collection("ethernet_ip_plc_tags").Add(JObject.Parse("{ 'ipaddress': '127.0.0.2', 'tags': [ { 'name': 'Run', 'datatype': 'bool', 'size': 0 }, { 'name': 'Pause', 'datatype': 'number', 'size': 0 } ] }"));
            screens.On<EthernetIP_CompactLogix>(plc =>
            {
                TreeView tree = Find<TreeView>(plc, "treeViewTags");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 2));
                tree.Nodes["Run"].Checked = true;
                tree.Nodes["Pause"].Checked = true;
                Click(plc, "buttonAdd");
                SaveABatchNeedingAStartTagAndAWholeNumberInterval(plc, "Line4");
            });
            New("ETHERNET-IP", "PLC2");
            screens.Check();
            Assert.Equal("Run", (string)Stored("Batch-Line4")["trigger_data"]["start_tag"]["name"]);
            Delete("Batch-Line4", "Collection Deleted successfully");
        }

        [Fact]
        public void ACompactLogixSaveRefusedForADecimalFrequencyCanBeMadeAgain()
        {
            Connector("PLC3", "ETHERNET-IP", "Ethernet-IP (CompactLogix series)", new JObject { ["projectname"] = "PLC3", ["ipaddress"] = "127.0.0.3" });
            store.Collection("ethernet_ip_plc_tags").Add(JObject.Parse("{ 'ipaddress': '127.0.0.3', 'tags': [ { 'name': 'Speed', 'datatype': 'number', 'size': 0 } ] }"));
            screens.On<EthernetIP_CompactLogix>(plc =>
            {
                TreeView tree = Find<TreeView>(plc, "treeViewTags");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 1));
                tree.Nodes["Speed"].Checked = true;
                Click(plc, "buttonAdd");
                SaveRefusedForADecimalFrequencyAgain(plc, "Batch", "Line5");
            });
            New("ETHERNET-IP", "PLC3");
            screens.Check();
            Assert.Equal(2, (int)Stored("Batch-Line5")["trigger_data"]["interval"]);
            Delete("Batch-Line5", "Collection Deleted successfully");
        }

        [Fact]
        public void ACompactLogixEditOpenedWhileTheConnectorServiceIsDownSaysSo()
        {
            // The PLC's tags come from its collector, which runs; the data source from the service, which does not.
            store.Collection("ethernet_ip_plc_tags").Add(JObject.Parse("{ 'ipaddress': '127.0.0.5', 'tags': [ { 'name': 'Speed', 'datatype': 'number', 'size': 0 } ] }"));
            BelmeTor.TARGETURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector";
            screens.On<EthernetIP_CompactLogix>(plc =>
            {
                screens.Said("Connection refused");
                plc.Close();
            });
            new EthernetIP_CompactLogix(window) { Request = new Dictionary<string, object> { ["projectname"] = "PLC5", ["ipaddress"] = "127.0.0.5", ["collection"] = "Batch-Line7", ["dsid"] = "1", ["operationtype"] = "UPDATE" } }.ShowDialog();
            screens.Check();
        }

        [Fact]
        public void ACompactLogixSaveWithExtraLoggingIsMadeAfterTheColumnDetailsOfItsTagsAreUpdated()
        {
            Connector("PLC4", "ETHERNET-IP", "Ethernet-IP (CompactLogix series)", new JObject { ["projectname"] = "PLC4", ["ipaddress"] = "127.0.0.4" });
            store.Collection("ethernet_ip_plc_tags").Add(JObject.Parse("{ 'ipaddress': '127.0.0.4', 'tags': [ { 'name': 'Run', 'datatype': 'bool', 'size': 0 }, { 'name': 'Step', 'datatype': 'number', 'size': 0 }, { 'name': 'Level', 'datatype': 'number', 'size': 0 } ] }"));
            screens.On<EthenetIP_ExtraLogging>(log =>
            {
                Set(log, "comboBoxstep_tag_name", "Step", "textBoxStart_Step", "1", "textBoxEnd_Step", "5", "comboBoxlog_tag_name", "Level");
                Click(log, "buttonSave");
                screens.Said("Tag details saved!");
                log.Close();
            });
            screens.On<EthernetIP_CompactLogix>(plc =>
            {
                TreeView tree = Find<TreeView>(plc, "treeViewTags");
                ListView columns = Find<ListView>(plc, "listViewUpdatedTagInfoList");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 3));
                foreach (string tag in new[] { "Run", "Step", "Level" })
                    tree.Nodes[tag].Checked = true;
                Click(plc, "buttonAdd");
                Set(plc, "comboBoxMedatataType", "Batch", "textBoxCollectionName", "Line6", "radioButtonTriggers", true, "checkBoxExtLog", true);
                ClickLabel(plc, "comboBoxTrigger1_Click");
                Set(plc, "comboBoxTrigger1", "Run", "comboBoxCondition", "Rising");
                ClickLabel(plc, "labelEdit_Click");
                // Step and Level are made write tags.
                columns.Items[1].Checked = true;
                columns.Items[2].Checked = true;
                Set(plc, "comboBoxMode", "write");
                Click(plc, "buttonUpdateColumnDetails");
                Click(plc, "buttonSave");
                screens.Said("Metadata are created successfully");
                plc.Close();
            });
            New("ETHERNET-IP", "PLC4");
            screens.Check();
            JObject saved = Stored("Batch-Line6");
            Assert.Equal(new[] { "r", "w", "w" }, saved["conf"]["columninfo"].Select(c => (string)c["mode"]));
            Assert.Equal("Step", (string)saved["trigger_data"]["extra_logging"]["step_tag_name"]);
            Delete("Batch-Line6", "Collection Deleted successfully");
        }

        [Fact]
        public void ACompactLogixCollapseWithATagCheckedAndNoneSelectedDoesNothing()
        {
            Connector("PLC6", "ETHERNET-IP", "Ethernet-IP (CompactLogix series)", new JObject { ["projectname"] = "PLC6", ["ipaddress"] = "127.0.0.6" });
            store.Collection("ethernet_ip_plc_tags").Add(JObject.Parse("{ 'ipaddress': '127.0.0.6', 'tags': [ { 'name': 'Motor', 'datatype': 'number', 'size': 2 } ] }"));
            screens.On<EthernetIP_CompactLogix>(plc =>
            {
                TreeView tree = Find<TreeView>(plc, "treeViewTags");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 1));
                tree.Nodes["Motor"].Expand();
                tree.Nodes["Motor"].Checked = true;
                Assert.Null(tree.SelectedNode);
                Click(plc, "buttonCollapse");
                Assert.True(tree.Nodes["Motor"].IsExpanded);
                plc.Close();
            });
            New("ETHERNET-IP", "PLC6");
            screens.Check();
        }

        [Fact]
        public void ACompactLogixRefreshRateSaveIsMadeWithExtraLoggingLeftTickedFromTriggers()
        {
            Connector("PLC7", "ETHERNET-IP", "Ethernet-IP (CompactLogix series)", new JObject { ["projectname"] = "PLC7", ["ipaddress"] = "127.0.0.7" });
            store.Collection("ethernet_ip_plc_tags").Add(JObject.Parse("{ 'ipaddress': '127.0.0.7', 'tags': [ { 'name': 'Speed', 'datatype': 'number', 'size': 0 } ] }"));
            screens.On<EthernetIP_CompactLogix>(plc =>
            {
                TreeView tree = Find<TreeView>(plc, "treeViewTags");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 1));
                tree.Nodes["Speed"].Checked = true;
                Click(plc, "buttonAdd");
                Set(plc, "radioButtonTriggers", true, "checkBoxExtLog", true, "radioButtonRefreshRate", true);
                Set(plc, "comboBoxMedatataType", "Batch", "textBoxCollectionName", "Line8", "textBoxFrequency", "3");
                Click(plc, "buttonSave");
                screens.Said("Metadata are created successfully");
                plc.Close();
            });
            New("ETHERNET-IP", "PLC7");
            screens.Check();
            Assert.Equal(3, (int)Stored("Batch-Line8")["trigger_data"]["interval"]);
            Delete("Batch-Line8", "Collection Deleted successfully");
        }

        [Fact]
        public void AnExcelDataSourceOfAPivotedSheetIsSavedEditedAndDeleted()
        {
            string book = Workbook(("Flat", new[] { new[] { "Time", "Speed" }, new[] { "2024-01-01", "12" } }),
                ("Line", new[] { new[] { "time", "tag", "value" }, new[] { "2024-01-01 10:00", "T1", "1.5" }, new[] { "2024-01-01 10:00", "T2", "3" } }));
            string file = Path.GetFileNameWithoutExtension(book);
            book = book.Replace('/', '\\');
            Connector("XL1", "EXCEL", "Excel", new JObject { ["projectname"] = "XL1", ["server_path"] = book, ["file_path"] = book });
            screens.On<File_Excel_Pivot_config>(pivot =>
            {
                Assert.True(Ui.Pump(() => Find<ComboBox>(pivot, "comboBox_TimeColumn").Items.Count == 3));
                Set(pivot, "comboBox_TimeColumn", "time", "comboBox_tagColumn", "tag", "comboBox_ValueColumn", "value");
                Click(pivot, "buttonSave");
                screens.Said("Configuration is saved");
                pivot.Close();
            });

            screens.On<File_Excel_DataSource>(excel =>
            {
                ComboBox sheets = Find<ComboBox>(excel, "comboBoxExcelSheet");
                Assert.True(Ui.Pump(() => sheets.Items.Count == 2));
                sheets.SelectedItem = "Line";
                Find<CheckBox>(excel, "CheckBox_Pivot_Headers").Checked = true;
                ClickLabel(excel, "linkLabelGetColumns_LinkClicked");
                ListView source = Find<ListView>(excel, "listViewSourceColumnInfoList");
                Assert.True(Ui.Pump(() => source.Items.Count == 3));
                Assert.Equal(new[] { "time", "T1", "T2" }, source.Items.Cast<ListViewItem>().Select(i => i.Text));
                Click(excel, "buttonAddAll");
                Set(excel, "comboBoxMedatataType", "Archive");
                Click(excel, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(excel, "labelFrequency").ForeColor);
                Set(excel, "textBoxFrequency", "30");
                Click(excel, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                excel.Close();
            });
            New("EXCEL", book + " - XL1");
            screens.Check();
            JObject saved = Stored("Archive-" + file);
            Assert.Equal("Line", (string)saved["conf"]["db_table"]);
            Assert.Equal("tag", (string)saved["conf"]["tag_column"]);

            screens.On<File_Excel_DataSource>(excel =>
            {
                Assert.True(Ui.Pump(() => Find<ListView>(excel, "listViewUpdatedColumnInfoList").Items.Count == 3 && Find<TextBox>(excel, "textBoxFrequency").Text == "30"));
                Set(excel, "textBoxFrequency", "60");
                Click(excel, "buttonSave");
                screens.Said("Metadata updated in MongoDB!");
                excel.Close();
            });
            Edit("Archive-" + file);
            screens.Check();
            Assert.Equal("60", (string)Saved("Archive-" + file)["frequency"]);
            Delete("Archive-" + file, "Datasources deleted sucessfully");
        }

        [Fact]
        public void AWindowsEventsDataSourceIsSavedAndEdited()
        {
            Connector("EV1", "MS-Events", "MS-Events", new JObject { ["projectname"] = "EV1", ["server_path"] = "C:\\logs\\app.evtx", ["file_name"] = "C:\\logs\\app.evtx" });
            screens.On<File_Event_Datasource>(events =>
            {
                ListView source = Find<ListView>(events, "listViewSourceColumnInfoList");
                Select(source, "time", "EventID", "user");
                Click(events, "buttonAdd");
                Find<ComboBox>(events, "comboBoxMedatataType").SelectedIndex = -1;
                Set(events, "textBoxCollectionName", "AppEvents", "textBoxFrequency", "");
                Click(events, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(events, "labelFrequency").ForeColor);
                Assert.Equal(Color.Red, Find<Label>(events, "labelTableType").ForeColor);
                Set(events, "comboBoxMedatataType", "CEL", "textBoxFrequency", "60");
                Click(events, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                events.Close();
            });
            New("MS-Events", "C:\\logs\\app.evtx - EV1");
            screens.Check();
            Assert.Equal(new[] { "time", "EventID", "user" }, Saved("CEL-AppEvents")["conf"]["columninfo"].Select(c => (string)c["name"]));

            screens.On<File_Event_Datasource>(events =>
            {
                ListView columns = Find<ListView>(events, "listViewUpdatedColumnInfoList");
                Assert.True(Ui.Pump(() => columns.Items.Count == 2));
                Select(Find<ListView>(events, "listViewSourceColumnInfoList"), "time", "Level");
                Click(events, "buttonAdd");
                Click(events, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                events.Close();
            });
            Edit("CEL-AppEvents");
            screens.Check();
            Assert.Equal(new[] { "EventID", "user", "time", "Level" }, Saved("CEL-AppEvents")["conf"]["columninfo"].Select(c => (string)c["name"]));
        }

        [Fact]
        public void AWindowsEventsDataSourceIsSavedOnASecondTryAfterTheConnectorFailed()
        {
            Connector("EV2", "MS-Events", "MS-Events", new JObject { ["projectname"] = "EV2", ["server_path"] = "C:\\logs\\sys.evtx", ["file_name"] = "C:\\logs\\sys.evtx" });
            screens.On<File_Event_Datasource>(events =>
            {
                Select(Find<ListView>(events, "listViewSourceColumnInfoList"), "time", "EventID");
                Click(events, "buttonAdd");
                Set(events, "comboBoxMedatataType", "CEL", "textBoxCollectionName", "SysEvents", "textBoxFrequency", "60");
                string connector = events.TargetURL;
                events.TargetURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector/event_connector";
                Click(events, "buttonSave");
                screens.Said("Save File Event Datasource");
                events.TargetURL = connector;
                Click(events, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                events.Close();
            });
            New("MS-Events", "C:\\logs\\sys.evtx - EV2");
            screens.Check();
            Stored("CEL-SysEvents");
        }

        [Fact]
        public void AGroupingDataSourceOfAnotherOnesColumnsWithAFilterIsSavedEditedAndDeleted()
        {
            store.Collection("datasources").Add(JObject.Parse(@"{ 'id': '901', 'dstype': 'SQL', 'type': 'Archive', 'connectorname': 'SQL Server',
                'conf': { 'collection': 'Archive-plantA', 'dbname': 'A', 'table': 'plantA', 'columninfo': [
                    { 'name': 'ts', 'type': 'time', 'property': 'sort', 'format': 'none' }, { 'name': 'flow', 'type': 'number', 'property': 'none', 'format': 'none' } ] } }"));
            store.Save();
            screens.On<GroupingConnector>(grouping =>
            {
                Set(grouping, "comboBoxSQLTables", "Archive-plantA");
                ClickLabel(grouping, "linkLabelGetColumns_LinkClicked");
                ListView source = Find<ListView>(grouping, "listViewSourceColumnInfoList");
                Assert.True(Ui.Pump(() => source.Items.Count == 2));
                Select(source, "flow");
                Click(grouping, "buttonAdd");
                screens.On<Grouping_Filter>(filter =>
                {
                    Set(filter, "comboBoxColumnName", "plantA_flow", "comboBoxCondition", "more than", "textBoxValue", "5,7");
                    Click(filter, "buttonAdd");
                    Click(filter, "buttonSaveFilter");
                    screens.Said("Filter information saved successfully.");
                    filter.Close();
                });
                ClickLabel(grouping, "linkLabelAddFilter_LinkClicked");
                Set(grouping, "comboBoxMedatataType", "Archive", "textBoxCollectionName", "Archive-Grp1", "textBoxFrequency", "60", "textBoxTolerance", "10");
                Click(grouping, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(grouping, "interval").ForeColor);
                Set(grouping, "textBoxInterval", "60");
                Click(grouping, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                grouping.Close();
            });
            New("GROUPING", null);
            screens.Check();
            JToken flow = Stored("Archive-Grp1")["conf"]["columninfo"].Single(c => (string)c["name"] == "plantA_flow");
            Assert.Equal("901", (string)flow["datasource_id"]);
            Assert.Equal(new[] { 5.0, 7.0 }, flow["filters"].Single()["values"].Select(v => (double)v));

            screens.On<GroupingConnector>(grouping =>
            {
                Assert.True(Ui.Pump(() => Find<ListView>(grouping, "listViewUpdatedColumnInfoList").Items.Count == 2));
                Set(grouping, "textBoxFrequency", "120");
                Click(grouping, "buttonSave");
                screens.Said("Metadata updated in MongoDB!");
                grouping.Close();
            });
            Edit("Archive-Grp1");
            screens.Check();
            Assert.Equal(120, (int)Saved("Archive-Grp1")["frequency"]);
            Delete("Archive-Grp1", "Metadata deleted successfully");
        }

        [Fact]
        public void AGroupingDataSourcesColumnsComeAfterAGetColumnsWithNoTableAndAreAddedOnce()
        {
            store.Collection("datasources").Add(JObject.Parse(@"{ 'id': '902', 'dstype': 'SQL', 'type': 'Archive', 'connectorname': 'SQL Server',
                'conf': { 'collection': 'Archive-plantB', 'dbname': 'B', 'table': 'plantB', 'columninfo': [
                    { 'name': 'ts', 'type': 'time', 'property': 'sort', 'format': 'none' }, { 'name': 'flow', 'type': 'number', 'property': 'none', 'format': 'none' } ] } }"));
            store.Save();
            screens.On<GroupingConnector>(grouping =>
            {
                ClickLabel(grouping, "linkLabelGetColumns_LinkClicked");
                Set(grouping, "comboBoxSQLTables", "Archive-plantB");
                ClickLabel(grouping, "linkLabelGetColumns_LinkClicked");
                ListView source = Find<ListView>(grouping, "listViewSourceColumnInfoList");
                Assert.True(Ui.Pump(() => source.Items.Count == 2));
                Select(source, "flow");
                Click(grouping, "buttonAdd");
                Click(grouping, "buttonAdd");
                Assert.Single(Find<ListView>(grouping, "listViewUpdatedColumnInfoList").Items.Cast<ListViewItem>(), i => i.Text == "plantB_flow");
                grouping.Close();
            });
            New("GROUPING", null);
            screens.Check();
        }

        [Fact]
        public void AGroupingDataSourceWithADecimalFrequencyIsRefusedAndItsSaveIsRetriedAfterTheConnectorFailed()
        {
            store.Collection("datasources").Add(JObject.Parse(@"{ 'id': '903', 'dstype': 'SQL', 'type': 'Archive', 'connectorname': 'SQL Server',
                'conf': { 'collection': 'Archive-plantC', 'dbname': 'C', 'table': 'plantC', 'columninfo': [
                    { 'name': 'ts', 'type': 'time', 'property': 'sort', 'format': 'none' }, { 'name': 'flow', 'type': 'number', 'property': 'none', 'format': 'none' } ] } }"));
            store.Save();
            screens.On<GroupingConnector>(grouping =>
            {
                Set(grouping, "comboBoxSQLTables", "Archive-plantC");
                ClickLabel(grouping, "linkLabelGetColumns_LinkClicked");
                ListView source = Find<ListView>(grouping, "listViewSourceColumnInfoList");
                Assert.True(Ui.Pump(() => source.Items.Count == 2));
                Select(source, "flow");
                Click(grouping, "buttonAdd");
                Set(grouping, "comboBoxMedatataType", "Archive", "textBoxCollectionName", "Archive-Grp3", "textBoxFrequency", "1.5", "textBoxTolerance", "0", "textBoxInterval", "60");
                Click(grouping, "buttonSave");
                screens.Said("must be whole numbers");
                Set(grouping, "textBoxFrequency", "60");
                grouping.TargetURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector/grouping";
                Click(grouping, "buttonSave");
                grouping.targetUrl();
                Click(grouping, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                grouping.Close();
            });
            New("GROUPING", null);
            screens.Check();
            Delete("Archive-Grp3", "Metadata deleted successfully");
        }

        [Fact]
        public void AnMqttDataSourceOfABrokersTopicIsSavedRenamedAndDeleted()
        {
            Connector("MQ1", "MQTT", "MQTT", new JObject { ["projectname"] = "MQ1", ["host"] = "127.0.0.1", ["port"] = "1883", ["username"] = "", ["password"] = "" });
            store.Collection("mqtt_topics").Add(JObject.Parse(@"{ 'host': '127.0.0.1', 'port': '1883', 'topic': 'plant/line1', 'tags': [
                { 'name': 'line1\\temp', 'data_type': 'number', 'address': 'temp' }, { 'name': 'line1\\state', 'data_type': 'text', 'address': 'state' } ] }"));
            store.Save();
            screens.On<MQTT_Connector>(mqtt =>
            {
                ComboBox topics = Find<ComboBox>(mqtt, "comboBoxMQTTTopics");
                Assert.True(Ui.Pump(() => topics.Items.Contains("plant/line1")));
                topics.SelectedItem = "plant/line1";
                TreeView tree = Find<TreeView>(mqtt, "treeViewColumns");
                Assert.True(Ui.Pump(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 2));
                tree.Nodes[0].Checked = true;
                Click(mqtt, "buttonAdd");
                Click(mqtt, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(mqtt, "labelTableType").ForeColor);
                Set(mqtt, "comboBoxMedatataType", "Archive", "textBoxCollectionName", "Line1MQ");
                Click(mqtt, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                mqtt.Close();
            });
            New("MQTT", "MQ1");
            screens.Check();
            Assert.Equal(new[] { "line1_temp", "line1_state" }, Stored("Archive-Line1MQ")["conf"]["columninfo"].Select(c => (string)c["name"]));

            screens.On<MQTT_Connector>(mqtt =>
            {
                Assert.True(Ui.Pump(() => Find<ListView>(mqtt, "listViewUpdatedColumnInfoList").Items.Count == 2));
                Set(mqtt, "textBoxCollectionName", "Line1MQ2");
                Click(mqtt, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                mqtt.Close();
            });
            Edit("Archive-Line1MQ");
            screens.Check();
            Assert.Null(Saved("Archive-Line1MQ"));
            Assert.Equal("plant/line1", (string)Stored("Archive-Line1MQ2")["conf"]["path"]);
            Delete("Archive-Line1MQ2", "Collection Deleted successfully");
        }

        [Fact]
        public void AnMqttTopicPickedAfterAnotherAddsOnlyItsOwnCheckedTags()
        {
            Connector("MQ2", "MQTT", "MQTT", new JObject { ["projectname"] = "MQ2", ["host"] = "127.0.0.1", ["port"] = "1884", ["username"] = "", ["password"] = "" });
            foreach (string line in new[] { "line2", "line3" })
                store.Collection("mqtt_topics").Add(JObject.Parse("{ 'host': '127.0.0.1', 'port': '1884', 'topic': 'plant/" + line + "', 'tags': [ { 'name': '" + line + @"\\temp', 'data_type': 'number', 'address': 'temp' } ] }"));
            store.Save();
            screens.On<MQTT_Connector>(mqtt =>
            {
                ComboBox topics = Find<ComboBox>(mqtt, "comboBoxMQTTTopics");
                TreeView tree = Find<TreeView>(mqtt, "treeViewColumns");
                Assert.True(Ui.Pump(() => topics.Items.Count == 2));
                foreach (string line in new[] { "line2", "line3" })
                {
                    topics.SelectedItem = "plant/" + line;
                    Assert.True(Ui.Pump(() => tree.Nodes.Count == 1 && tree.Nodes[0].Text == line));
                    tree.Nodes[0].Checked = true;
                }
                Click(mqtt, "buttonAdd");
                Assert.Equal(new[] { "line3_temp" }, Find<ListView>(mqtt, "listViewUpdatedColumnInfoList").Items.Cast<ListViewItem>().Select(i => i.Text));
                mqtt.Close();
            });
            New("MQTT", "MQ2");
            screens.Check();
        }

        [Fact]
        public void AWindowsUserEventsDataSourceIsSavedAndEdited()
        {
            DateTime from = new DateTime(2024, 3, 1, 8, 0, 0, DateTimeKind.Local);
            screens.On<WindowsUserEvents>(events =>
            {
                Set(events, "comboBoxMedatataType", "CEL", "textBoxCollectionName", "Logons");
                Find<DateTimePicker>(events, "dateTimePickerStart").Value = from;
                Click(events, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(events, "labelFrequency").ForeColor);
                Set(events, "textBoxFrequency", "300");
                Click(events, "buttonSave");
                screens.Said("Metadata added in MongoDB!");
                events.Close();
            });
            New("Windows User Events", null);
            screens.Check();
            JObject saved = Stored("CEL-Logons");
            Assert.Equal(new DateTimeOffset(from).ToUnixTimeSeconds(), (long)saved["start_ep"]);

            screens.On<WindowsUserEvents>(events =>
            {
                Assert.Equal("300", Find<TextBox>(events, "textBoxFrequency").Text);
                Assert.Equal(from, Find<DateTimePicker>(events, "dateTimePickerStart").Value);
                Set(events, "textBoxFrequency", "600");
                Click(events, "buttonSave");
                screens.Said("Metadata updated in MongoDB!");
                events.Close();
            });
            Edit("CEL-Logons");
            screens.Check();
            Assert.Equal(600, (int)Saved("CEL-Logons")["frequency"]);
        }

        [Fact]
        public void MelsecCustomTagsAlarmsAndWriteDifferenceMakeADataSource()
        {
            Connector("MC1", "Melsec FX", "Melsec Custom", new JObject { ["projectname"] = "MC1", ["ipaddress"] = "127.0.0.1", ["port"] = "5002" });
            Func<string, JObject> tag = name => store.Collection("melsec_tags").OfType<JObject>().FirstOrDefault(t => (string)t["projectname"] == "MC1" && (string)t["tagname"] == name);
            screens.On<MelsecTags_MF>(melsec =>
            {
                ListView source = Find<ListView>(melsec, "listViewSourceTagList");
                foreach (string name in new[] { "Seq", "Step" })
                {
                    screens.On<MelsecAddTags_MF>(add =>
                    {
                        Set(add, "textBoxTagName", name, "textBoxTagAddress", "D1" + name.Length, "comboBoxType", "number");
                        Click(add, "buttonSave");
                        screens.Said("Melsec tag details saved!");
                        add.Close();
                    });
                    Click(melsec, "buttonCreateMelsecTag");
                }
                screens.OpenFile(Csv("Tag name, Tag Address, Type,Tag Size, Scaling\nCount,D300,number,2,0.5\n"));
                Click(melsec, "buttonUploadCSV");
                screens.Said("Addedd successfully");
                Assert.True(Ui.Pump(() => source.Items.Count == 3));
                Assert.Equal(0.5, (double)tag("Count")["scaling"]);

                Select(source, 1, "Count");
                Click(melsec, "buttonAdd");
                screens.On<MelsecAddTags_MF>(edit =>
                {
                    Assert.Equal("0.5", Find<TextBox>(edit, "textBoxScaling").Text);
                    Set(edit, "textBoxTagName", "Count2", "textBoxScaling", "2");
                    Click(edit, "buttonSave");
                    screens.Said("Melsec tag details saved!");
                    edit.Close();
                });
                Click(melsec, "buttonEditTag");
                Assert.Equal(2.0, (double)tag("Count2")["scaling"]);
                Assert.Null(tag("Count"));
                Assert.Contains("Count2", Find<ListView>(melsec, "listViewUpdatedTagList").Items.Cast<ListViewItem>().Select(i => i.Text));

                screens.On<MelsecAlarms>(alarms =>
                {
                    ListView list = Find<ListView>(alarms, "listViewAlarmList");
                    screens.On<MelsecAlarmAdd>(add =>
                    {
                        Set(add, "textBoxTagName", "Seq", "comboBoxOperator", ">", "textBoxValue", "10", "textBoxAlarmText", "Sequence high");
                        Click(add, "buttonSave");
                        screens.Said("Melsec alarm details saved!");
                        add.Close();
                    });
                    Click(alarms, "buttonCreateAlarm");
                    Assert.True(Ui.Pump(() => list.Items.Count == 1));
                    screens.On<MelsecAlarmAdd>(edit =>
                    {
                        Set(edit, "textBoxValue", "20");
                        Click(edit, "buttonSave");
                        screens.Said("Melsec alarm details saved!");
                        edit.Close();
                    });
                    list.Items[0].Selected = true;
                    Click(alarms, "buttonEditAlarm");
                    Assert.True(Ui.Pump(() => list.Items.Count == 1 && list.Items[0].SubItems[3].Text == "20"));
                    screens.On<MelsecAlarmAdd>(add =>
                    {
                        Set(add, "textBoxTagName", "Step", "comboBoxOperator", "==", "textBoxValue", "0", "textBoxAlarmText", "Stopped");
                        Click(add, "buttonSave");
                        screens.Said("Melsec alarm details saved!");
                        add.Close();
                    });
                    Click(alarms, "buttonCreateAlarm");
                    Assert.True(Ui.Pump(() => list.Items.Count == 2));
                    list.Items[1].Selected = true;
                    Click(alarms, "buttonDeleteAlarm");
                    screens.Said("Alarm Deleted Successfully!!!");
                    Assert.True(Ui.Pump(() => list.Items.Count == 1));
                    alarms.Close();
                });
                Click(melsec, "buttonAlarm");
                screens.Said("Metadata added in MongoDB");
                Assert.Equal("Seq", (string)store.Collection("melsec_alarms").Single(a => (string)a["projectname"] == "MC1")["tagname"]);

                Find<CheckBox>(melsec, "checkBoxWriteDiff").Checked = true;
                screens.On<MelsecAddWriteDiff_MF>(diff =>
                {
                    Set(diff, "comboBoxValueTag", "Seq", "textBoxStart_Step", "1", "textBoxEnd_Step", "5");
                    Click(diff, "buttonSave");
                    screens.Said("Melsec tag details saved!");
                    diff.Close();
                });
                ClickLabel(melsec, "labelEdit_Click");

                Select(source, 1, "Seq", "Step");
                Click(melsec, "buttonAdd");
                Set(melsec, "comboBoxMedatataType", "Batch", "textBoxCollectionName", "Press", "textBoxFrequency", "5", "comboBoxStepNumber", "Step", "textBoxStepNumber", "2");
                Click(melsec, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(melsec, "labelSequenceNumber").ForeColor);
                Set(melsec, "comboBoxSequenceumber", "Seq", "textBoxSequenceNumber", "1");
                Click(melsec, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                melsec.Close();
            });
            New("Melsec FX", "MC1");
            screens.Check();
            JObject saved = Stored("Batch-Press");
            Assert.Equal("Seq", (string)saved["writeDiff"]["val_tag"]);
            Assert.Equal("Step", (string)saved["stepnumber"]["stepnumbertag"]);
            Assert.Equal(new[] { "Date_Time", "Count2", "Seq", "Step" }, saved["conf"]["columninfo"].Select(c => (string)c["name"]));
            Stored("Alarm-MC1");
        }

        [Fact]
        public void AMelsecCustomCsvRowAnsweredWithAnErrorAfterAnAddedOneIsNotSaidAdded()
        {
            Connector("MC2", "Melsec FX", "Melsec Custom", new JObject { ["projectname"] = "MC2", ["ipaddress"] = "127.0.0.1", ["port"] = "5002" });
            // The connector's tag service: Bad gets an error text, any other tag is added.
            int port = Ui.FreePort();
            using (System.Net.HttpListener connector = new System.Net.HttpListener())
            {
                connector.Prefixes.Add("http://127.0.0.1:" + port + "/");
                connector.Start();
                System.Threading.Tasks.Task.Run(() =>
                {
                    while (connector.IsListening)
                    {
                        System.Net.HttpListenerContext context = connector.GetContext();
                        byte[] answer = System.Text.Encoding.UTF8.GetBytes(new StreamReader(context.Request.InputStream).ReadToEnd().Contains("\"Bad\"") ? "\"Wrong address\"" : "7");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });
                screens.On<MelsecTags_MF>(melsec =>
                {
                    melsec.TargetURL = "http://127.0.0.1:" + port;
                    screens.OpenFile(Csv("Tag name, Tag Address, Type,Tag Size, Scaling\nGood,D1,number,1,1\nBad,X9,number,1,1\n"));
                    Click(melsec, "buttonUploadCSV");
                    screens.Said("Addedd successfully");
                    melsec.Close();
                });
                New("Melsec FX", "MC2");
                screens.Check();
            }
            Assert.DoesNotContain("Bad", screens.Closed.Last(c => c.Contains("Addedd successfully")));
        }

        [Fact]
        public void TheModbusConnectorOpensTheGatewayGroupManagerWhereAGroupBecomesADataSource()
        {
            Connector("GW9", "Modbus", "Modbus", new JObject { ["gateway_name"] = "GW9", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5" });
            // A driver that a group's save would stop: WMI, which finds its command line, does not work under Mono.
            string bin = Path.Combine(Path.GetTempPath(), "belmetor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            File.Copy("/bin/sleep", Path.Combine(bin, "python"));
            System.Diagnostics.Process driver = System.Diagnostics.Process.Start(Path.Combine(bin, "python"), "120");
            try
            {
                screens.On<Modbus_connector>(connector =>
                {
                    screens.On<Modbus>(manager =>
                    {
                        ListView gateways = Find<ListView>(manager, "listViewGateways");
                        Assert.True(Ui.Pump(() => gateways.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "GW9")));
                        screens.On<ModbusGateway>(gateway =>
                        {
                            Set(gateway, "textBoxGateWayName", "GW10", "textBoxGateWayIP", "127.0.0.1");
                            Click(gateway, "buttonAddGateway");
                            screens.Said("Gateway GW10 saved.");
                            gateway.Close();
                        });
                        Click(manager, "buttonAddGateway");
                        Assert.True(Ui.Pump(() => gateways.Items.Count == 2));
                        screens.On<ModbusSlave>(slave =>
                        {
                            Set(slave, "textBoxSlaveName", "S1", "textBoxSlaveID", "1", "comboBoxSlaveTriggerType", "Timed");
                            Click(slave, "buttonAddSlave");
                            screens.Said("Slave S1 added.");
                            slave.Close();
                        });
                        Click(manager, "buttonAddSlave");
                        screens.On<ModbusTag>(tag =>
                        {
                            Set(tag, "textBoxSlaveDataName", "T1", "textBoxSlaveDataRegisterAddress", "100", "comboBoxSlaveDataType", "int16", "comboBoxSlaveDataEndian", "big",
                                "comboBoxSlaveDataByteswap", "0", "comboBoxSlaveDataFunctionCall", "3", "textBoxSlaveDataMulitFactor", "1",
                                "textBoxSlaveDataScale1", "0", "textBoxSlaveDataScale2", "10", "textBoxSlaveDataScale3", "0", "textBoxSlaveDataScale4", "100");
                            Click(tag, "buttonAddTag");
                            screens.Said("Tag T1 saved.");
                            tag.Close();
                        });
                        Click(manager, "buttonAddTag");
                        Assert.True(Ui.Pump(() => Find<ListView>(manager, "listViewTags").Items.Count == 1 && Find<ListView>(manager, "listViewSlaves").Items.Count == 1));

                        screens.On<ModbusGroup>(group =>
                        {
                            Set(group, "textBoxGroupName", "G1", "textBoxSortColumn", "ts");
                            CheckedListBox gatewayList = Find<CheckedListBox>(group, "checkedListBoxGatewaysList");
                            gatewayList.SetItemChecked(gatewayList.Items.IndexOf("GW9"), true);
                            ClickLabel(group, "linkLabelCreateGroup_LinkClicked");
                            Assert.True(Ui.Pump(() => Find<ComboBox>(group, "comboBoxSelectedGateways").Items.Count == 1));
                            Set(group, "comboBoxSelectedGateways", "GW9");
                            Find<CheckedListBox>(group, "checkedListBoxSlavesList").SetItemChecked(0, true);
                            screens.On<ModbusSlaveInterval>(interval =>
                            {
                                Set(interval, "textBoxSlaveInterval", "10");
                                Click(interval, "buttonOK");
                            });
                            ClickLabel(group, "linkLabelAddSlaves_LinkClicked");
                            screens.Said("Slaves Added!");
                            Assert.True(Ui.Pump(() => Find<ComboBox>(group, "comboBoxSelectGateway").Items.Count == 1));
                            Set(group, "comboBoxSelectGateway", "GW9");
                            Assert.True(Ui.Pump(() => Find<ComboBox>(group, "comboBoxSelectedSlaves").Items.Count == 1));
                            Set(group, "comboBoxSelectedSlaves", "S1");
                            Find<CheckedListBox>(group, "checkedListBoxTagsList").SetItemChecked(0, true);
                            ClickLabel(group, "linkLabelAddTags_LinkClicked");
                            screens.Said("Tags Added!");
                            group.Close();
                        });
                        Click(manager, "buttonAddGroup");
                        screens.Said("Group G1 has been configured!");
                        screens.Said("The method or operation is not implemented.");

                        Select(gateways, 1, "GW9");
                        Click(manager, "buttonRemoveGateway");
                        screens.Said("Gateway cannot be deleted as it is already part of a group!");

                        screens.On<ModbusEditor>(editor =>
                        {
                            Set(editor, "comboBoxGateways", "GW9", "comboBoxSlaves", "S1", "textBoxSlaveInterval", "30");
                            Click(editor, "buttonUpdateSlave");
                            screens.Said("Slave has been updated");
                            editor.Close();
                        });
                        Assert.True(Ui.Pump(() => Find<ListView>(manager, "listViewGroups").Items.Count == 1));
                        Find<ListView>(manager, "listViewGroups").Items[0].Selected = true;
                        Click(manager, "buttonEditGroup");
                        screens.Said("may have been already configured");
                        manager.Close();
                    });
                    ClickLabel(connector, "linkLabelGroups_LinkClicked");
                    connector.Close();
                });
                EditConnector("GW9");
                screens.Check();
                Assert.False(driver.HasExited);
            }
            finally
            {
                driver.Kill();
            }
            Assert.Equal(new[] { "ts", "T1" }, Stored("G1")["conf"]["columninfo"].Select(c => (string)c["name"]));
            Assert.Equal(30, (int)store.Collection("modbus_groups").Single()["gateways"][0]["slaves"][0]["trigger"]["interval"]);
            Assert.Contains(store.Collection("connectors"), c => (string)c["name"] == "GW10" && (string)c["details"]["ip_address"] == "127.0.0.1");
        }

        [Fact]
        public void ModbusCustomTagsAreAddedEditedImportedAndDeletedAndMakeADataSourceWithItsGroup()
        {
            Connector("MB1", "Modbus", "Modbus Custom", new JObject
            {
                ["modbusprojectname"] = "MB1", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["gateway_name"] = "GW1", ["slave_name"] = "S1", ["slave_id"] = "1",
            });
            Func<string, JObject> tag = name => store.Collection("modbus_custom_tags").OfType<JObject>().FirstOrDefault(t => (string)t["name"] == name);
            screens.On<Modbus_datasource_MF>(modbus =>
            {
                ListView source = Find<ListView>(modbus, "listViewSourceTagList");
                screens.On<Modbus_Tag_MF>(add =>
                {
                    Set(add, "textBoxSlaveDataName", "Flow", "textBoxSlaveDataRegisterAddress", "100", "comboBoxSlaveDataType", "float32", "comboBoxSlaveDataEndian", "big",
                        "comboBoxSlaveDataByteswap", "0", "comboBoxSlaveDataFunctionCall", "3", "textBoxSlaveDataMulitFactor", "1",
                        "textBoxSlaveDataScale1", "0", "textBoxSlaveDataScale2", "10", "textBoxSlaveDataScale3", "0", "textBoxSlaveDataScale4", "100");
                    Click(add, "buttonAddTag");
                    screens.Said("Tag Flow added.");
                    add.Close();
                });
                Click(modbus, "buttonCreateMelsecTag");
                Assert.True(Ui.Pump(() => source.Items.Count == 1));
                Assert.Equal(2, (int)tag("Flow")["size"]);

                screens.OpenFile(Csv("name, Register Address, DataType_Type, DataType_Endian, DataType_Byteswap, Data Size, Funtion Call, Multiplication Factor,Scaling_1,Scaling_2,Scaling_3, Scaling_4\n"
                    + "Temp,110,int16,big,1,1,3,1,0,10,0,100\n"));
                Click(modbus, "buttonUploadCSV");
                screens.Said("Tags added successfully");
                Assert.True(Ui.Pump(() => source.Items.Count == 2));
                Assert.Equal("little", (string)tag("Temp")["data_type"]["wordorder"]);

                screens.On<Modbus_Tag_MF>(edit =>
                {
                    Set(edit, "textBoxSlaveDataRegisterAddress", "104");
                    Click(edit, "buttonAddTag");
                    screens.Said("Tag Flow added.");
                    edit.Close();
                });
                Select(source, 1, "Flow");
                Click(modbus, "buttonEditTag");
                Assert.Equal(104, (int)tag("Flow")["register_address"]);

                Assert.True(Ui.Pump(() => source.Items.Count == 2));
                Select(source, 1, "Temp");
                Click(modbus, "buttonDeleteTag");
                screens.Said("Tag Temp deleted.");
                Assert.Null(tag("Temp"));

                Assert.True(Ui.Pump(() => source.Items.Count == 1));
                Select(source, 1, "Flow");
                Click(modbus, "buttonAdd");
                Find<CheckBox>(modbus, "checkBoxWriteDiff").Checked = true;
                screens.On<Modbus_AddWriteDiff_MF>(diff =>
                {
                    Set(diff, "comboBoxValueTag", "Flow", "textBoxStart_Step", "1", "textBoxEnd_Step", "5");
                    Click(diff, "buttonSave");
                    screens.Said("Modbus tag details saved!");
                    diff.Close();
                });
                ClickLabel(modbus, "labelEdit_Click");
                Set(modbus, "comboBoxMedatataType", "Batch", "textBoxCollectionName", "Pumps2", "comboBoxSequenceumber", "Flow", "textBoxSequenceNumber", "1",
                    "comboBoxStepNumber", "Flow", "textBoxStepNumber", "2");
                Click(modbus, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(modbus, "labelFrequnecy").ForeColor);
                Set(modbus, "textBoxFrequency", "5");
                Click(modbus, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                modbus.Close();
            });
            New("Modbus", "MB1");
            screens.Check();
            JObject saved = Stored("Batch-Pumps2");
            Assert.Equal("GW1", (string)saved["group"]["gateways"][0]["comm_name"]);
            Assert.Equal("Flow", (string)saved["group"]["gateways"][0]["slaves"][0]["data"][0]["name"]);
            Assert.Equal(5, (int)saved["group"]["gateways"][0]["slaves"][0]["writeDiff"]["end_step"]);
            Assert.DoesNotContain(screens.Closed, c => c.Contains("given key"));
        }

        [Fact]
        public void ModbusSlavesAddedBeforeTheirGatewayIsChosenCanBeAddedOnceItIs()
        {
            Connector("GW12", "Modbus", "Modbus", new JObject { ["gateway_name"] = "GW12", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5" });
            store.Collection("modbus_slaves").Add(JObject.Parse("{ 'index': 90, 'name': 'S12', 'slave_id': 12, 'trigger': { 'type': 'Timed', 'interval': 10 } }"));
            store.Save();
            screens.On<Modbus_connector>(connector =>
            {
                screens.On<Modbus>(manager =>
                {
                    screens.On<ModbusGroup>(group =>
                    {
                        Set(group, "textBoxGroupName", "G12", "textBoxSortColumn", "ts");
                        CheckedListBox gatewayList = Find<CheckedListBox>(group, "checkedListBoxGatewaysList");
                        gatewayList.SetItemChecked(gatewayList.Items.IndexOf("GW12"), true);
                        ClickLabel(group, "linkLabelCreateGroup_LinkClicked");
                        Assert.True(Ui.Pump(() => Find<ComboBox>(group, "comboBoxSelectedGateways").Items.Count == 1));
                        CheckedListBox slaves = Find<CheckedListBox>(group, "checkedListBoxSlavesList");
                        slaves.SetItemChecked(slaves.Items.IndexOf("S12"), true);
                        ClickLabel(group, "linkLabelAddSlaves_LinkClicked");
                        screens.Said("Object reference");
                        Assert.Contains("S12", slaves.Items.Cast<string>());
                        Set(group, "comboBoxSelectedGateways", "GW12");
                        slaves.SetItemChecked(slaves.Items.IndexOf("S12"), true);
                        ClickLabel(group, "linkLabelAddSlaves_LinkClicked");
                        screens.Said("Slaves Added!");
                        group.Close();
                    });
                    Click(manager, "buttonAddGroup");
                    screens.Said("Group G12 has been configured!");
                    manager.Close();
                });
                ClickLabel(connector, "linkLabelGroups_LinkClicked");
                connector.Close();
            });
            EditConnector("GW12");
            screens.Check();
            JObject saved = store.Find("modbus_groups", "name", "G12");
            Assert.Equal("S12", (string)saved["gateways"].Single()["slaves"].Single()["name"]);
            // The Modbus manager test counts the gateways and groups and picks the first slave.
            saved.Remove();
            store.Find("modbus_slaves", "name", "S12").Remove();
            store.Find("connectors", "name", "GW12").Remove();
            Saved("G12")?.Remove();
            store.Save();
        }

        [Fact]
        public void AModbusCustomTagEditedKeepsItsStoredSize()
        {
            Connector("MB2", "Modbus", "Modbus Custom", new JObject
            {
                ["modbusprojectname"] = "MB2", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["gateway_name"] = "GW2", ["slave_name"] = "S2", ["slave_id"] = "2",
            });
            JObject tag = JObject.Parse("{ 'index': 90, 'name': 'Alarms', 'register_address': 200, 'size': 3, 'function_call': 3, 'data_type': { 'type': 'bits', 'endian': 'big', 'wordorder': 'big' }, 'multiplication_factor': 1, 'scaling': [ 0, 1, 0, 1 ] }");
            store.Collection("modbus_custom_tags").Add(tag);
            store.Save();
            screens.On<Modbus_datasource_MF>(modbus =>
            {
                ListView source = Find<ListView>(modbus, "listViewSourceTagList");
                Assert.True(Ui.Pump(() => source.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "Alarms")));
                screens.On<Modbus_Tag_MF>(edit =>
                {
                    Set(edit, "textBoxSlaveDataRegisterAddress", "204");
                    Click(edit, "buttonAddTag");
                    screens.Said("Tag Alarms added.");
                    edit.Close();
                });
                Select(source, 1, "Alarms");
                Click(modbus, "buttonEditTag");
                modbus.Close();
            });
            New("Modbus", "MB2");
            screens.Check();
            // The Modbus Custom test counts the tags.
            tag.Remove();
            store.Save();
            Assert.Equal(204, (int)tag["register_address"]);
            Assert.Equal(3, (int)tag["size"]);
        }

        [Fact]
        public void ModbusCustomTagsSelectedTogetherAreAllDeleted()
        {
            Connector("MB3", "Modbus", "Modbus Custom", new JObject
            {
                ["modbusprojectname"] = "MB3", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["gateway_name"] = "GW3", ["slave_name"] = "S3", ["slave_id"] = "3",
            });
            string[] names = { "Level", "Valve", "Heater" };
            for (int i = 0; i < names.Length; i++)
                store.Collection("modbus_custom_tags").Add(JObject.Parse("{ 'index': " + (91 + i) + ", 'name': '" + names[i] + "', 'register_address': " + (300 + i) + ", 'size': 1, 'function_call': 3, 'data_type': { 'type': 'int16', 'endian': 'big', 'wordorder': 'big' }, 'multiplication_factor': 1, 'scaling': [ 0, 1, 0, 1 ] }"));
            store.Save();
            // The connector's routes, with a check of a tag's use that takes half a second.
            int port = Ui.FreePort();
            using (System.Net.HttpListener connector = new System.Net.HttpListener())
            {
                connector.Prefixes.Add("http://127.0.0.1:" + port + "/");
                connector.Start();
                System.Threading.Tasks.Task.Run(() =>
                {
                    while (connector.IsListening)
                    {
                        System.Net.HttpListenerContext context = connector.GetContext();
                        System.Threading.Tasks.Task.Run(() =>
                        {
                            if (context.Request.Url.AbsolutePath.EndsWith("check-tag/"))
                                Thread.Sleep(500);
                            using (System.Net.WebClient client = new System.Net.WebClient())
                            {
                                client.Headers["Content-type"] = "application/json";
                                byte[] answer = client.UploadData("http://127.0.0.1:60005" + context.Request.Url.AbsolutePath, System.Text.Encoding.UTF8.GetBytes(new StreamReader(context.Request.InputStream).ReadToEnd()));
                                context.Response.OutputStream.Write(answer, 0, answer.Length);
                                context.Response.Close();
                            }
                        });
                    }
                });
                screens.On<Modbus_datasource_MF>(modbus =>
                {
                    ListView source = Find<ListView>(modbus, "listViewSourceTagList");
                    Func<int> listed = () => source.Items.Cast<ListViewItem>().Count(i => names.Contains(i.SubItems[1].Text));
                    Assert.True(Ui.Pump(() => listed() == 3));
                    modbus.TargetURL = "http://127.0.0.1:" + port + "/connector/modbus_custom";
                    Select(source, 1, names);
                    Click(modbus, "buttonDeleteTag");
                    foreach (string name in names)
                        screens.Said("Tag " + name + " deleted.");
                    Assert.True(Ui.Pump(() => listed() == 0));
                    modbus.Close();
                });
                New("Modbus", "MB3");
                screens.Check();
            }
            Assert.Empty(store.Collection("modbus_custom_tags").Where(t => names.Contains((string)t["name"])));
        }

        [Fact]
        public void AModbusCustomTagSavedWhileTheConnectorIsDownSaysItFailed()
        {
            Connector("MB4", "Modbus", "Modbus Custom", new JObject
            {
                ["modbusprojectname"] = "MB4", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["gateway_name"] = "GW4", ["slave_name"] = "S4", ["slave_id"] = "4",
            });
            screens.On<Modbus_datasource_MF>(modbus =>
            {
                screens.On<Modbus_Tag_MF>(add =>
                {
                    add.TargetURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector/modbus_custom";
                    Set(add, "textBoxSlaveDataName", "Flow", "textBoxSlaveDataRegisterAddress", "100", "comboBoxSlaveDataType", "float32", "comboBoxSlaveDataEndian", "big",
                        "comboBoxSlaveDataByteswap", "0", "comboBoxSlaveDataFunctionCall", "3", "textBoxSlaveDataMulitFactor", "1",
                        "textBoxSlaveDataScale1", "0", "textBoxSlaveDataScale2", "10", "textBoxSlaveDataScale3", "0", "textBoxSlaveDataScale4", "100");
                    Click(add, "buttonAddTag");
                    screens.Said("Connection refused");
                    add.Close();
                });
                Click(modbus, "buttonCreateMelsecTag");
                modbus.Close();
            });
            New("Modbus", "MB4");
            screens.Check();
        }

        [Fact]
        public void AModbusCustomDataSourceWithWriteDifferenceTickedButNotSetIsSaved()
        {
            Connector("MB5", "Modbus", "Modbus Custom", new JObject
            {
                ["modbusprojectname"] = "MB5", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["gateway_name"] = "GW5", ["slave_name"] = "S5", ["slave_id"] = "5",
            });
            JObject tag = JObject.Parse("{ 'index': 95, 'name': 'Speed', 'register_address': 500, 'size': 1, 'function_call': 3, 'data_type': { 'type': 'int16', 'endian': 'big', 'wordorder': 'big' }, 'multiplication_factor': 1, 'scaling': [ 0, 1, 0, 1 ] }");
            store.Collection("modbus_custom_tags").Add(tag);
            store.Save();
            screens.On<Modbus_datasource_MF>(modbus =>
            {
                ListView source = Find<ListView>(modbus, "listViewSourceTagList");
                Assert.True(Ui.Pump(() => source.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "Speed")));
                Select(source, 1, "Speed");
                Click(modbus, "buttonAdd");
                Find<CheckBox>(modbus, "checkBoxWriteDiff").Checked = true;
                Set(modbus, "comboBoxMedatataType", "Batch", "textBoxCollectionName", "Pumps5", "textBoxFrequency", "5", "comboBoxSequenceumber", "Speed", "textBoxSequenceNumber", "1",
                    "comboBoxStepNumber", "Speed", "textBoxStepNumber", "2");
                Click(modbus, "buttonSave");
                screens.Said("Metadata added in MongoDB");
                modbus.Close();
            });
            New("Modbus", "MB5");
            // The Modbus Custom test counts the tags.
            tag.Remove();
            store.Save();
            screens.Check();
            Assert.Null(Stored("Batch-Pumps5")["group"]["gateways"][0]["slaves"][0]["writeDiff"]);
        }

        [Fact]
        public void ModbusAndMelsecCustomTagEditsWithNoTagSelectedOpenNothing()
        {
            Connector("MB6", "Modbus", "Modbus Custom", new JObject
            {
                ["modbusprojectname"] = "MB6", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["gateway_name"] = "GW6", ["slave_name"] = "S6", ["slave_id"] = "6",
            });
            Connector("MC6", "Melsec FX", "Melsec Custom", new JObject { ["projectname"] = "MC6", ["ipaddress"] = "127.0.0.1", ["port"] = "5002" });
            store.Collection("melsec_tags").Add(JObject.Parse("{ 'driver': 'melsec_MF', 'projectname': 'MC6', 'index': 1, 'tagname': 'Seq', 'tagaddress': 'D10', 'tagsize': 1, 'type': 'number' }"));
            store.Save();
            screens.On<Modbus_datasource_MF>(modbus =>
            {
                Click(modbus, "buttonEditTag");
                modbus.Close();
            });
            New("Modbus", "MB6");
            screens.On<MelsecTags_MF>(melsec =>
            {
                Assert.True(Ui.Pump(() => Find<ListView>(melsec, "listViewSourceTagList").Items.Count == 1));
                Click(melsec, "buttonEditTag");
                melsec.Close();
            });
            New("Melsec FX", "MC6");
            screens.Check();
            Assert.DoesNotContain(screens.Closed, c => c.StartsWith("Modbus_Tag_MF") || c.StartsWith("MelsecAddTags_MF"));
        }

        [Fact]
        public void ModbusAndMelsecCustomCsvDecimalsAreReadWithAPointUnderACommaDecimalCulture()
        {
            Connector("MB7", "Modbus", "Modbus Custom", new JObject
            {
                ["modbusprojectname"] = "MB7", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["gateway_name"] = "GW7", ["slave_name"] = "S7", ["slave_id"] = "7",
            });
            Connector("MC7", "Melsec FX", "Melsec Custom", new JObject { ["projectname"] = "MC7", ["ipaddress"] = "127.0.0.1", ["port"] = "5002" });
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                screens.On<Modbus_datasource_MF>(modbus =>
                {
                    screens.OpenFile(Csv("name, Register Address, DataType_Type, DataType_Endian, DataType_Byteswap, Data Size, Funtion Call, Multiplication Factor,Scaling_1,Scaling_2,Scaling_3, Scaling_4\n"
                        + "Level7,120,float32,big,0,2,3,0.5,0,10,0,2.5\n"));
                    Click(modbus, "buttonUploadCSV");
                    screens.Said("Tags added successfully");
                    modbus.Close();
                });
                New("Modbus", "MB7");
                screens.On<MelsecTags_MF>(melsec =>
                {
                    screens.OpenFile(Csv("Tag name, Tag Address, Type,Tag Size, Scaling\nCount7,D307,number,2,0.5\n"));
                    Click(melsec, "buttonUploadCSV");
                    screens.Said("Addedd successfully");
                    melsec.Close();
                });
                New("Melsec FX", "MC7");
                screens.Check();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            JObject level = store.Collection("modbus_custom_tags").OfType<JObject>().Single(t => (string)t["name"] == "Level7");
            Assert.Equal(0.5, (double)level["multiplication_factor"]);
            Assert.Equal(new[] { 0, 10, 0, 2.5 }, level["scaling"].Select(v => (double)v));
            Assert.Equal(0.5, (double)store.Collection("melsec_tags").OfType<JObject>().Single(t => (string)t["tagname"] == "Count7")["scaling"]);
        }

        [Fact]
        public void AMicroLogixDataSourceOfTagsFromACsvIsSavedEditedAndDeleted()
        {
            Connector("ML1", "ETHERNET-IP", "Ethernet-IP (MicroLogix series)", new JObject { ["projectname"] = "ML1", ["ipaddress"] = "127.0.0.1" });
            screens.On<EthernetIP_MicroLogix_Datasource>(plc =>
            {
                ListView tags = Find<ListView>(plc, "listviewTagInfoList");
                screens.OpenFile(Csv("name, datatype, address, mode\nN7_0,int,N7:0,r\nB3_0,bool,B3:0/0,r+w\n"));
                Click(plc, "buttonUploadCSV");
                Assert.True(Ui.Pump(() => tags.Items.Count == 2));
                Click(plc, "buttonAddAll");
                Click(plc, "buttonSave");
                Assert.Equal(Color.Red, Find<Label>(plc, "labelTableType").ForeColor);
                Set(plc, "comboBoxMedatataType", "Archive", "textBoxCollectionName", "ML", "textBoxFrequency", "5");
                Click(plc, "buttonSave");
                screens.Said("Metadata are created successfully");
                plc.Close();
            });
            New("ETHERNET-IP", "ML1");
            screens.Check();
            JObject saved = Stored("Archive-ML");
            Assert.Equal("MICROLOGIX", (string)saved["dstype"]);
            Assert.Equal(new[] { "N7:0", "B3:0/0" }, saved["conf"]["columninfo"].Select(c => (string)c["address"]));

            screens.On<EthernetIP_MicroLogix_Datasource>(plc =>
            {
                Assert.True(Ui.Pump(() => Find<ListView>(plc, "listViewUpdatedTagInfoList").Items.Count == 2 && Find<TextBox>(plc, "textBoxFrequency").Text == "5"));
                Set(plc, "textBoxFrequency", "15");
                Click(plc, "buttonSave");
                screens.Said("Metadata are created successfully");
                plc.Close();
            });
            Edit("Archive-ML");
            screens.Check();
            Assert.Equal(15, (int)Saved("Archive-ML")["trigger_data"]["interval"]);
            Delete("Archive-ML", "Collection Deleted successfully");
        }

        [Fact]
        public void AMicroLogixBatchSaveNeedsAStartTagAndAWholeNumberDefaultInterval()
        {
            Connector("ML2", "ETHERNET-IP", "Ethernet-IP (MicroLogix series)", new JObject { ["projectname"] = "ML2", ["ipaddress"] = "127.0.0.1" });
            screens.On<EthernetIP_MicroLogix_Datasource>(plc =>
            {
                ListView tags = Find<ListView>(plc, "listviewTagInfoList");
                screens.OpenFile(Csv("name, datatype, address, mode\nRun,bool,B3:1/0,r\nPause,number,N7:1,r\n"));
                Click(plc, "buttonUploadCSV");
                Assert.True(Ui.Pump(() => tags.Items.Count == 2));
                Click(plc, "buttonAddAll");
                SaveABatchNeedingAStartTagAndAWholeNumberInterval(plc, "ML2");
            });
            New("ETHERNET-IP", "ML2");
            screens.Check();
            Assert.Equal("B3:1/0", (string)Stored("Batch-ML2")["trigger_data"]["start_tag"]["address"]);
            Delete("Batch-ML2", "Collection Deleted successfully");
            // Editing a MicroLogix data source opens the dialog of every MicroLogix connector.
            store.Find("connectors", "name", "ML2").Remove();
            store.Save();
        }

        [Fact]
        public void AMicroLogixSaveRefusedForADecimalFrequencyCanBeMadeAgain()
        {
            Connector("ML3", "ETHERNET-IP", "Ethernet-IP (MicroLogix series)", new JObject { ["projectname"] = "ML3", ["ipaddress"] = "127.0.0.1" });
            screens.On<EthernetIP_MicroLogix_Datasource>(plc =>
            {
                ListView tags = Find<ListView>(plc, "listviewTagInfoList");
                screens.OpenFile(Csv("name, datatype, address, mode\nSpeed,number,N7:2,r\n"));
                Click(plc, "buttonUploadCSV");
                Assert.True(Ui.Pump(() => tags.Items.Count == 1));
                Click(plc, "buttonAddAll");
                SaveRefusedForADecimalFrequencyAgain(plc, "Archive", "ML3");
            });
            New("ETHERNET-IP", "ML3");
            screens.Check();
            Assert.Equal(2, (int)Stored("Archive-ML3")["trigger_data"]["interval"]);
            Delete("Archive-ML3", "Collection Deleted successfully");
            // Editing a MicroLogix data source opens the dialog of every MicroLogix connector.
            store.Find("connectors", "name", "ML3").Remove();
            store.Save();
        }

        [Fact]
        public void AMicroLogixEditOpenedWhileTheConnectorServiceIsDownSaysSoForItsDataSourceToo()
        {
            BelmeTor.TARGETURL = "http://127.0.0.1:" + Ui.FreePort() + "/connector";
            screens.On<EthernetIP_MicroLogix_Datasource>(plc =>
            {
                // Once for the project's tags, once for the data source.
                screens.Said("Connection refused");
                screens.Said("Connection refused");
                plc.Close();
            });
            new EthernetIP_MicroLogix_Datasource(window) { Request = new Dictionary<string, object> { ["projectname"] = "ML4", ["ipaddress"] = "127.0.0.1", ["collection"] = "Archive-ML4", ["operationtype"] = "UPDATE", ["connectorname"] = "Ethernet-IP (MicroLogix series)" } }.ShowDialog();
            screens.Check();
        }

        [Fact]
        public void AMicroLogixChangedDataSourceIsSavedAgainWhenEdited()
        {
            Connector("ML5", "ETHERNET-IP", "Ethernet-IP (MicroLogix series)", new JObject { ["projectname"] = "ML5", ["ipaddress"] = "127.0.0.1" });
            screens.On<EthernetIP_MicroLogix_Datasource>(plc =>
            {
                ListView tags = Find<ListView>(plc, "listviewTagInfoList");
                screens.OpenFile(Csv("name, datatype, address, mode\nCount,int,N7:5,r\n"));
                Click(plc, "buttonUploadCSV");
                Assert.True(Ui.Pump(() => tags.Items.Count == 1));
                Click(plc, "buttonAddAll");
                Set(plc, "comboBoxMedatataType", "Archive", "textBoxCollectionName", "ML5", "radioButtonChanged", true);
                ClickLabel(plc, "comboBoxTrigger1_Click");
                Set(plc, "comboBoxTrigger1", "Count");
                Click(plc, "buttonSave");
                screens.Said("Metadata are created successfully");
                plc.Close();
            });
            New("ETHERNET-IP", "ML5");
            screens.Check();
            Assert.Equal("N7:5", (string)Stored("Archive-ML5")["trigger_data"]["tags"][0]["address"]);

            screens.On<EthernetIP_MicroLogix_Datasource>(plc =>
            {
                Assert.True(Ui.Pump(() => Find<ListView>(plc, "listViewUpdatedTagInfoList").Items.Count == 1 && Find<ComboBox>(plc, "comboBoxTrigger1").SelectedIndex != -1));
                Click(plc, "buttonSave");
                screens.Said("Metadata are created successfully");
                plc.Close();
            });
            Edit("Archive-ML5");
            screens.Check();
            Assert.Equal("Count", (string)Saved("Archive-ML5")["trigger_data"]["tags"][0]["name"]);
            Delete("Archive-ML5", "Collection Deleted successfully");
            // Editing a MicroLogix data source opens the dialog of every MicroLogix connector.
            store.Find("connectors", "name", "ML5").Remove();
            store.Save();
        }

        [Fact]
        public void AMicroLogixDataSourceOfTreeNodesIsSavedWithTheirAddressFormatAndEditedMode()
        {
            Connector("ML6", "ETHERNET-IP", "Ethernet-IP (MicroLogix series)", new JObject { ["projectname"] = "ML6", ["ipaddress"] = "127.0.0.1" });
            screens.On<EthernetIP_MicroLogix_Datasource>(plc =>
            {
                ListView columns = Find<ListView>(plc, "listViewUpdatedTagInfoList");
                // A folder with one tag, and a tag on its own.
                TreeNode folder = new TreeNode("N7") { Name = "N7", ImageIndex = 0 };
                folder.Nodes.Add(new TreeNode("N7:6") { Name = "N7:6", ImageIndex = 1, Tag = new Dictionary<string, string> { ["datatype"] = "number", ["mode"] = "r+w" } });
                plc.add_nodes(folder);
                plc.add_nodes(new TreeNode("B3:0/1") { Name = "B3:0/1", ImageIndex = 1, Tag = new Dictionary<string, string> { ["datatype"] = "bool", ["mode"] = "r+w" } });
                Select(columns, "N7:6");
                Set(plc, "comboBoxMode", "write");
                Click(plc, "buttonUpdateColumnDetails");
                Set(plc, "comboBoxMedatataType", "Archive", "textBoxCollectionName", "ML6", "textBoxFrequency", "5");
                Click(plc, "buttonSave");
                screens.Said("Metadata are created successfully");
                plc.Close();
            });
            New("ETHERNET-IP", "ML6");
            screens.Check();
            JToken saved = Stored("Archive-ML6")["conf"]["columninfo"];
            Assert.Equal(new[] { "N7:6", "B3:0/1" }, saved.Select(c => (string)c["address"]));
            Assert.Equal(new[] { "none", "none" }, saved.Select(c => (string)c["format"]));
            Assert.Equal(new[] { "w", "r+w" }, saved.Select(c => (string)c["mode"]));
            Delete("Archive-ML6", "Collection Deleted successfully");
            // Editing a MicroLogix data source opens the dialog of every MicroLogix connector.
            store.Find("connectors", "name", "ML6").Remove();
            store.Save();
        }

        [Fact]
        public void AnAbbModbusDataSourceOfADeviceTypeIsSavedEditedAndDeleted()
        {
            JObject gateway = new JObject { ["gateway_name"] = "ABB1", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["f_type"] = "tcp" };
            Connector("ABB1", "ABB-Modbus", "ABB-Modbus", gateway);
            store.Collection("modbus_abb_devices").Add(JObject.Parse(@"{ 'device_name': 'Drive', 'tags': [ { 'name': 'Speed', 'register_address': 10, 'datatype': 'int16', 'endian': 'big',
                'byteswap': 'big', 'size': 1, 'function_call': 3, 'm_c': 1, 'signal_Min': 0, 'signal_Max': 10, 'Measuring_Min': 0, 'Measuring_Max': 100,
                'm_t1': 'none', 'm_o': 'none', 'm_t2': 'none', 'm_o2': 'none', 'mode': 'r' } ] }"));
            store.Save();
            screens.On<Modbus_ABB_datasource>(modbus =>
            {
                ComboBox devices = Find<ComboBox>(modbus, "comboBoxDeviceName");
                Assert.True(Ui.Pump(() => devices.Items.Contains("Drive")));
                devices.SelectedItem = "Drive";
                Assert.True(Ui.Pump(() => Find<ListView>(modbus, "listViewSourceTagList").Items.Count == 1));
                Click(modbus, "buttonAddAll");
                Set(modbus, "comboBoxMedatataType", "Archive", "textBoxCollectionName", "Drives", "textBoxDeviceName", "D1", "textBoxStart_address", "0");
                Click(modbus, "buttonSave");
                screens.Said("Metadata are created successfully");
                modbus.Close();
            });
            New("ABB-Modbus", "ABB1");
            screens.Check();
            Assert.Equal("ABB-Modbus", (string)Stored("Archive-Drives")["dstype"]);

            screens.On<Modbus_ABB_datasource>(modbus =>
            {
                Assert.True(Ui.Pump(() => Find<ListView>(modbus, "listViewUpdatedTagList").Items.Count == 1 && Find<TextBox>(modbus, "textBoxFrequency").Text == "5"));
                Set(modbus, "textBoxFrequency", "30");
                Click(modbus, "buttonSave");
                screens.Said("Metadata are created successfully");
                modbus.Close();
            });
            Edit("Archive-Drives");
            screens.Check();
            Assert.Equal(30, (int)Saved("Archive-Drives")["trigger_data"]["interval"]);
            Delete("Archive-Drives", "Collection Deleted successfully");
        }

        [Fact]
        public void AnAbbModbusRowEditedInTheListKeepsItsDecimalScaleAndIsNotAddedTwice()
        {
            Connector("ABB2", "ABB-Modbus", "ABB-Modbus", new JObject { ["gateway_name"] = "ABB2", ["ip_address"] = "127.0.0.1", ["port"] = "502", ["timeout"] = "5", ["f_type"] = "tcp" });
            store.Collection("modbus_abb_devices").Add(JObject.Parse(@"{ 'device_name': 'Drive2', 'tags': [ { 'name': 'Torque', 'register_address': 12, 'datatype': 'int16', 'endian': 'big',
                'byteswap': 'big', 'size': 1, 'function_call': 3, 'm_c': 1, 'signal_Min': 0, 'signal_Max': 10.5, 'Measuring_Min': 0, 'Measuring_Max': 100,
                'm_t1': 'none', 'm_o': 'none', 'm_t2': 'none', 'm_o2': 'none', 'mode': 'r' } ] }"));
            store.Save();
            screens.On<Modbus_ABB_datasource>(modbus =>
            {
                ComboBox devices = Find<ComboBox>(modbus, "comboBoxDeviceName");
                Assert.True(Ui.Pump(() => devices.Items.Contains("Drive2")));
                devices.SelectedItem = "Drive2";
                Assert.True(Ui.Pump(() => Find<ListView>(modbus, "listViewSourceTagList").Items.Count == 1));
                Click(modbus, "buttonAddAll");
                Select(Find<ListView>(modbus, "listViewUpdatedTagList"), "Torque");
                Click(modbus, "buttonUpdateColumnDetails");
                Click(modbus, "buttonAddAll");
                Set(modbus, "comboBoxMedatataType", "Archive", "textBoxCollectionName", "Drives2", "textBoxDeviceName", "D2", "textBoxStart_address", "0", "textBoxFrequency", "2.5");
                Click(modbus, "buttonSave");
                screens.Said("whole number");
                Set(modbus, "textBoxFrequency", "5");
                Click(modbus, "buttonSave");
                screens.Said("Metadata are created successfully");
                modbus.Close();
            });
            New("ABB-Modbus", "ABB2");
            screens.Check();
            Assert.Equal(new[] { 0m, 10.5m, 0m, 100m }, Stored("Archive-Drives2")["tags"].Single()["s"].Select(s => (decimal)s));
        }
    }
}
