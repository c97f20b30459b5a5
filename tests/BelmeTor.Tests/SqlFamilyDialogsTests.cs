using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelmeTor.Tests
{
    /// <summary>
    /// The Data-Source Manager window's table data-source dialogs (SQL family, TIA, WinCC, VTScada,
    /// SCADAvantage, CSV, SQLite, MongoDB exports) against the connector services of the stand-in: opened
    /// from the data-source type picker (new) and the window's list (edit, delete).
    /// </summary>
    [Collection("ui")]
    public class SqlFamilyDialogsTests
    {
        readonly StandIn standIn;
        readonly ConnectorService.Store store;

        public SqlFamilyDialogsTests(StandIn standIn)
        {
            this.standIn = standIn;
            store = standIn.Service.Store;
            Ui.Closed.Clear();
            BelmeTor.TARGETURL = "http://127.0.0.1:60005/connector";
            common.read_properties("");
        }

        static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        static T FieldOf<T>(object owner, params string[] names) where T : class
        {
            return names.Select(n => owner.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(owner) as T).FirstOrDefault(f => f != null);
        }

        /// <summary>
        /// While the test runs, closes every form shown on top of the window, the type picker and the dialog
        /// under test (message boxes, ...), recording its texts; the dialog under test, once shown, is handed
        /// to the script set for it (Script) and closed after it.
        /// </summary>
        static IDisposable Drive(Type dialog)
        {
            Timer closer = new Timer { Interval = 100 }, driver = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    if (!(form is BelmeTor || form is DataSourceType || form.GetType() == dialog || form.GetType().Name == "loader"))
                    {
                        Ui.Closed.Add(form.GetType().Name + ": " + Ui.Texts(form));
                        form.Close();
                    }
            };
            // (A timer does not tick again while its handler runs: the script has one of its own.)
            driver.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType() == dialog);
                if (form == null || Script == null)
                    return;
                Action<Form> script = Script;
                Script = null;
                try { script(form); }
                catch (Exception ex) { Ui.Closed.Add("Script: " + ex); }
                finally { form.Close(); }
            };
            closer.Start();
            driver.Start();
            System.ComponentModel.Container timers = new System.ComponentModel.Container();
            timers.Add(closer);
            timers.Add(driver);
            return timers;
        }

        static Action<Form> Script;

        static ListViewItem Row(BelmeTor window, string collection, string dstype = null)
        {
            return Ui.Field<ListView>(window, "listViewSavedDataSources").Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[7].Text == collection && (dstype == null || i.SubItems[2].Text == dstype));
        }

        JObject Saved(string collection, string dstype = null)
        {
            return store.Collection("datasources").OfType<JObject>().FirstOrDefault(d => d["conf"] is JObject conf && (string)conf["collection"] == collection && (dstype == null || (string)d["dstype"] == dstype));
        }

        /// <summary>
        /// ts becomes the sort column with the first date and time formats of the dialog's lists; answers
        /// that format.
        /// </summary>
        static string MarkSort(Form dialog)
        {
            foreach (ListViewItem item in FieldOf<ListView>(dialog, "listViewUpdatedColumnInfoList").Items)
                item.Selected = item.Text == "ts";
            ComboBox property = FieldOf<ComboBox>(dialog, "comboBoxColumnProperty"), date = FieldOf<ComboBox>(dialog, "comboBoxDateFormat"), time = FieldOf<ComboBox>(dialog, "comboBoxTimeFormat");
            property.SelectedItem = "sort";
            date.SelectedIndex = time.SelectedIndex = 0;
            FieldOf<Button>(dialog, "buttonUpdateColumnDetails").PerformClick();
            property.SelectedIndex = -1;
            return date.Items[0].ToString().Split(new[] { " > " }, StringSplitOptions.None)[0] + " " + time.Items[0].ToString().Split(new[] { " > " }, StringSplitOptions.None)[0];
        }

        /// <summary>Selects the source columns ts, temp and batch (not a column the dialog adds itself) and adds them.</summary>
        static void AddColumns(Form dialog, params string[] names)
        {
            foreach (ListViewItem item in FieldOf<ListView>(dialog, "listViewSourceColumnInfoList").Items)
                item.Selected = names.Contains(item.Text);
            FieldOf<Button>(dialog, "buttonAdd").PerformClick();
        }

        static void That(bool condition, string what)
        {
            Assert.True(condition, what + "\n" + string.Join("\n", Ui.Closed));
        }

        [Theory]
        [InlineData("SQL", "sql", "SQLConnector", "SQL Server")]
        [InlineData("ABB-SQL", "abb", "SymphonySQLConnector", "ABB Symphony")]
        [InlineData("MYSQL", "mysql", "MySQL_Connector", "MySQL")]
        [InlineData("ORACLE", "oracle", "Oracle_Tables", "Oracle")]
        [InlineData("TIA-SQL", "tia", "TiaConnector", "TIA Portal")]
        [InlineData("WINCC-SQL", "wincc", "WinccConnector", "WinCC")]
        [InlineData("WINCC-SQL", "wincc", "WinccConnector_ElleTec", "ElleTec Custom")]
        [InlineData("TIA-RDB", "tia-sqlite", "TiaSQLiteConnector", "TIA RDB")]
        [InlineData("SQLITE-DB", "sqlite", "SQLiteConnector", "SQLite")]
        [InlineData("VTSCADA", "vtscada", "VTScada_DataSourceSettings", "VTScada")]
        [InlineData("VTSCADA_REST", "vtscada_rest", "VTScada_DataSourceSettings_Rest", "VTScada REST")]
        [InlineData("SCADAvantage", "scadavantage", "SCADAvantage_DataSourceSettings", "SCADAvantage")]
        [InlineData("CSV", "csv", "csv_metadata", "CSV")]
        public void ATableDataSourceIsCreatedFromItsTablesEditedAndDeleted(string dstype, string service, string dialogName, string connectorName)
        {
            Type dialog = typeof(BelmeTor).Assembly.GetTypes().Single(t => t.Name == dialogName);
            using (Drive(dialog))
                Run(dstype, service, dialog, connectorName);
        }

        void Run(string dstype, string service, Type dialog, string connectorName)
        {
            string dialogName = dialog.Name;
            string slug = dialogName.ToLower(), database = "plant_" + slug, table = "line_" + slug, collection = "Batch-" + table;
            JObject details = new JObject { ["server_path"] = "SRV1", ["database"] = database, ["username"] = "sa", ["password"] = "pw" };
            if (dstype == "CSV")
            {
                string folder = Path.Combine(Path.GetTempPath(), "belmetor-csv-" + Guid.NewGuid());
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, table + ".csv"), "ts,temp,batch\n2024-05-01 10:00:00,21.5,B1\n");
                details = new JObject { ["server_path"] = Path.Combine(folder, table + ".csv").Replace('/', '\\'), ["projectname"] = database };
            }
            else if (dstype == "TIA-RDB") // a TIA RDB file's database is its file name
                details["server_path"] = "\\data\\" + (details["database"] = database += ".rdb");
            store.Collection("connectors").Add(new JObject { ["index"] = 100 + store.Collection("connectors").Count, ["name"] = database, ["type"] = dstype, ["connectorname"] = connectorName, ["details"] = details });
            store.Collection("source_tables").Add(new JObject
            {
                ["connector"] = service, ["database"] = database, ["table"] = table,
                ["columns"] = new JArray(new JObject { ["name"] = "ts", ["type"] = "string" }, new JObject { ["name"] = "temp", ["type"] = "number" }, new JObject { ["name"] = "batch", ["type"] = "string" }),
            });
            BelmeTor window = new BelmeTor();
            // (The list's selection and the window's Invoke need their handles.)
            Assert.NotEqual(IntPtr.Zero, window.Handle);
            Assert.NotEqual(IntPtr.Zero, Ui.Field<ListView>(window, "listViewSavedDataSources").Handle);
            window.LoadDataSources();
            Ui.Pump(() => false, 1500);

            // New: the picker lists the type's connectors; Next opens the dialog, which lists the tables and
            // their columns. A save with no sort column is refused with the dialog's message.
            DataSourceType picker = new DataSourceType(window);
            picker.connectors.Add(dstype);
            picker.Show();
            Ui.Field<ComboBox>(picker, "comboBoxDSType").SelectedItem = dstype;
            ComboBox connectors = Ui.Field<ComboBox>(picker, "comboBoxConnectors");
            That(Ui.Pump(() => connectors.Items.Cast<string>().Any(c => c.EndsWith(database))), "connectors listed");
            connectors.SelectedItem = connectors.Items.Cast<string>().First(c => c.EndsWith(database));
            string[] tables = null;
            string refused = null, format = null;
            Script = form =>
            {
                ComboBox tableList = FieldOf<ComboBox>(form, "comboBoxSQLTables", "comboBoxOracleTables", "comboBoxTables");
                ListView source = FieldOf<ListView>(form, "listViewSourceColumnInfoList");
                if (tableList != null)
                {
                    That(Ui.Pump(() => tableList.Items.Count > 0), "tables listed");
                    tables = tableList.Items.Cast<object>().Select(t => t.ToString()).ToArray();
                    tableList.SelectedItem = table;
                    if (FieldOf<LinkLabel>(form, "linkLabelGetColumns") != null)
                        Call(form, "linkLabelGetColumns_LinkClicked", null, null);
                }
                That(Ui.Pump(() => source.Items.Count >= 3), "columns listed");
                AddColumns(form, "ts", "temp", "batch");
                FieldOf<ComboBox>(form, "comboBoxMedatataType").SelectedItem = "Batch";
                FieldOf<TextBox>(form, "textBoxFrequency").Text = "10";
                FieldOf<TextBox>(form, "textBoxClientIP").Text = "127.0.0.1";
                int shown = Ui.Closed.Count;
                FieldOf<Button>(form, "buttonSave").PerformClick();
                That(Ui.Pump(() => Ui.Closed.Count > shown), "refused");
                refused = Ui.Closed.Last();
                format = MarkSort(form);
                FieldOf<Button>(form, "buttonSave").PerformClick();
                That(Ui.Pump(() => Saved(collection) != null && Row(window, collection) != null), "saved and listed");
            };
            Ui.Field<Button>(picker, "buttonNext").PerformClick();
            picker.Close();
            That(format != null, "created");
            if (tables != null)
                Assert.Equal(new[] { table }, tables);
            Assert.Contains("There must be atleast one sort column present in list.", refused);
            JObject saved = Saved(collection);
            Assert.Equal(dstype, (string)saved["dstype"]);
            Assert.Equal("10", (string)saved["frequency"]);
            Assert.Equal(new[] { "ts|sort|" + format, "temp|none|none", "batch|none|none" },
                saved["conf"]["columninfo"].Select(c => c["name"] + "|" + c["property"] + "|" + c["format"]).ToArray());
            Assert.Equal(dstype, Row(window, collection).SubItems[2].Text);

            if (dstype != "SQLITE-DB") // the window edits no SQLite data source
            {
                // Edit: the dialog shows the saved columns and settings; Remove all, then ts and temp back as
                // the chosen columns: the update drops batch and tells the service so.
                window.LoadConnectors();
                That(Ui.Pump(() => window.ConnectorList.Any(c => (string)c["name"] == database)), "connectors loaded");
                string[] shown = null;
                Script = form =>
                {
                    ListView chosen = FieldOf<ListView>(form, "listViewUpdatedColumnInfoList"), source = FieldOf<ListView>(form, "listViewSourceColumnInfoList");
                    That(Ui.Pump(() => chosen.Items.Count == 3 && source.Items.Count >= 3 && FieldOf<TextBox>(form, "textBoxFrequency").Text == "10"), "saved columns shown");
                    shown = new[] { FieldOf<TextBox>(form, "textBoxCollectionName").Text, chosen.Items[0].SubItems[2].Text };
                    FieldOf<Button>(form, "buttonRemoveAll").PerformClick();
                    AddColumns(form, "ts", "temp");
                    MarkSort(form);
                    FieldOf<TextBox>(form, "textBoxFrequency").Text = "20";
                    FieldOf<Button>(form, "buttonSave").PerformClick();
                    That(Ui.Pump(() => (string)Saved(collection)["frequency"] == "20"), "updated");
                };
                Row(window, collection).Selected = true;
                Call(window, "buttonEditDataSource_Click", null, EventArgs.Empty);
                That(shown != null, "edited");
                Assert.Equal(new[] { collection, "sort" }, shown);
                Assert.Equal(new[] { "ts", "temp" }, Saved(collection)["conf"]["columninfo"].Select(c => (string)c["name"]).ToArray());
                Assert.Contains("batch", store.Collection("metadata_requests").Last()["groupingdelete"].Select(c => (string)c));
                Assert.Single(store.Collection("datasources").OfType<JObject>().Where(d => d["conf"] is JObject conf && (string)conf["collection"] == collection));
            }

            // Delete from the window's list.
            window.LoadDataSources();
            That(Ui.Pump(() => Row(window, collection) != null), "listed again");
            Row(window, collection).Selected = true;
            Call(window, "buttonDeleteDataSource_Click", null, EventArgs.Empty);
            That(Ui.Pump(() => Saved(collection) == null && Row(window, collection) == null), "deleted");
            Assert.DoesNotContain(Ui.Closed, text => text.Contains("Error") || text.Contains("Exception") || text.Contains("Not able"));
            window.Dispose();
        }

        [Fact]
        public void ScadavantageFilterGetsTheTagsOfALoadedConfigurationWithoutLevels()
        {
            SCADAvantage_FilterConfiguration filter = new SCADAvantage_FilterConfiguration();
            filter.LoadConfig(new System.Collections.Generic.Dictionary<string, object> { ["name"] = "tag", ["values"] = "['Area.Unit.Temp']", ["delimiter"] = ".", ["index_mapping"] = "[]", ["additional_levels"] = "[]" });
            Call(filter, "buttonGetTags_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Area.Unit.Temp" }, Ui.Field<CheckedListBox>(filter, "checkedListBoxTargetColumns").Items.Cast<string>());
        }

        /// <summary>
        /// The MongoDB exports: the collections of the saved data sources are offered, a collection's columns
        /// are those saved for it, and the export is saved (with its connector's name), edited and deleted.
        /// </summary>
        [Theory]
        [InlineData("MONGODB-SQL", "MongoDBToSQL_Connector", "MongoDB to SQL")]
        [InlineData("MONGODB-MQTT", "MongoDB_MQTT_Connector", "MongoDB to MQTT")]
        public void AMongoDbExportIsCreatedFromASavedCollectionEditedAndDeleted(string dstype, string dialogName, string connectorName)
        {
            Type dialog = typeof(BelmeTor).Assembly.GetTypes().Single(t => t.Name == dialogName);
            using (Drive(dialog))
                RunExport(dstype, dialog, connectorName);
        }

        void RunExport(string dstype, Type dialog, string connectorName)
        {
            bool mqtt = dstype == "MONGODB-MQTT";
            string slug = dialog.Name.ToLower(), source = "Archive-src_" + slug, name = "export_" + slug, collection = mqtt ? source : "Export-" + slug;
            store.Collection("datasources").Add(new JObject
            {
                ["id"] = "9" + store.Collection("datasources").Count, ["dstype"] = "SQL", ["type"] = "Archive", ["clientip"] = "127.0.0.1", ["frequency"] = "5",
                ["conf"] = new JObject
                {
                    ["collection"] = source, ["dbname"] = "plant", ["table"] = "src_" + slug,
                    ["columninfo"] = new JArray(new JObject { ["name"] = "ts", ["type"] = "datetime", ["property"] = "sort", ["format"] = "%d-%m-%Y %H:%i:%s" },
                        new JObject { ["name"] = "temp", ["type"] = "number", ["property"] = "none", ["format"] = "none" }),
                },
            });
            JObject details = mqtt ? new JObject { ["projectname"] = name, ["server_path"] = "127.0.0.1", ["port"] = "1883" }
                : new JObject { ["server_path"] = "SRV1", ["database"] = name, ["username"] = "sa", ["password"] = "pw" };
            store.Collection("connectors").Add(new JObject { ["index"] = 100 + store.Collection("connectors").Count, ["name"] = name, ["type"] = dstype, ["connectorname"] = connectorName, ["details"] = details });
            BelmeTor window = new BelmeTor();
            Assert.NotEqual(IntPtr.Zero, window.Handle);
            Assert.NotEqual(IntPtr.Zero, Ui.Field<ListView>(window, "listViewSavedDataSources").Handle);
            window.LoadDataSources2();
            That(Ui.Pump(() => window.DataSourceList2.Count > 0), "data sources loaded");

            // New: the saved collections are offered; their saved columns are the export's columns.
            DataSourceType picker = new DataSourceType(window);
            picker.connectors.Add(dstype);
            picker.Show();
            Ui.Field<ComboBox>(picker, "comboBoxDSType").SelectedItem = dstype;
            ComboBox connectors = Ui.Field<ComboBox>(picker, "comboBoxConnectors");
            That(Ui.Pump(() => connectors.Items.Cast<string>().Any(c => c.EndsWith(name))), "connectors listed");
            connectors.SelectedItem = connectors.Items.Cast<string>().First(c => c.EndsWith(name));
            string refused = null;
            Script = form =>
            {
                ComboBox collections = FieldOf<ComboBox>(form, "comboBoxSQLTables", "comboBoxmMongoCollections");
                ListView columns = FieldOf<ListView>(form, "listViewSourceColumnInfoList");
                That(collections.Items.Contains(source), "collections offered");
                collections.SelectedItem = source;
                Call(form, "linkLabelGetColumns_LinkClicked", null, null);
                That(Ui.Pump(() => columns.Items.Count == 2), "columns listed");
                // The MQTT export saves the selected columns; the SQL one those added to its list.
                Action<string[]> choose = names =>
                {
                    if (mqtt)
                        foreach (ListViewItem item in columns.Items)
                            item.Selected = names.Contains(item.Text);
                    else
                        AddColumns(form, names);
                };
                if (mqtt)
                    FieldOf<TextBox>(form, "textBoxTopic").Text = "plant/line";
                else
                {
                    FieldOf<TextBox>(form, "textBoxCollectionName").Text = collection;
                    FieldOf<TextBox>(form, "textBoxFrequency").Text = "10";
                    FieldOf<TextBox>(form, "textBoxClientIP").Text = "127.0.0.1";
                }
                choose(new[] { "temp" });
                int shown = Ui.Closed.Count;
                FieldOf<Button>(form, "buttonSave").PerformClick();
                That(Ui.Pump(() => Ui.Closed.Count > shown), "refused");
                refused = Ui.Closed.Last();
                choose(new[] { "ts", "temp" });
                FieldOf<Button>(form, "buttonSave").PerformClick();
                That(Ui.Pump(() => Saved(collection, dstype) != null), "saved");
            };
            Ui.Field<Button>(picker, "buttonNext").PerformClick();
            picker.Close();
            Assert.Contains("There must be atleast one sort column present in list.", refused);
            JObject saved = Saved(collection, dstype);
            Assert.Equal(connectorName, (string)saved["connectorname"]);
            Assert.Equal(new[] { "temp|none", "ts|sort" }, saved["conf"]["columninfo"].Select(c => c["name"] + "|" + c["property"]).OrderBy(c => c).ToArray());
            Assert.Equal(mqtt ? "plant/line" : null, (string)saved["conf"]["topic"]);
            window.LoadDataSources();
            That(Ui.Pump(() => Row(window, collection, dstype) != null), "listed");

            // Edit: saved again as an update of the same data source.
            window.LoadConnectors();
            That(Ui.Pump(() => window.ConnectorList.Any(c => (string)c["name"] == name)), "connectors loaded");
            int updates = store.Collection("metadata_requests").Count;
            Script = form =>
            {
                ListView columns = FieldOf<ListView>(form, "listViewSourceColumnInfoList");
                That(Ui.Pump(() => columns.Items.Count == 2), "columns shown");
                if (mqtt)
                    foreach (ListViewItem item in columns.Items)
                        item.Selected = true;
                else
                {
                    That(Ui.Pump(() => FieldOf<ListView>(form, "listViewUpdatedColumnInfoList").Items.Count == 2 && FieldOf<TextBox>(form, "textBoxFrequency").Text == "10"), "saved columns shown");
                    FieldOf<TextBox>(form, "textBoxFrequency").Text = "20";
                }
                FieldOf<Button>(form, "buttonSave").PerformClick();
                That(Ui.Pump(() => store.Collection("metadata_requests").Count > updates && Ui.Closed.Last().Contains("updated")), "updated");
            };
            Row(window, collection, dstype).Selected = true;
            Call(window, "buttonEditDataSource_Click", null, EventArgs.Empty);
            Assert.Equal("UPDATE", (string)store.Collection("metadata_requests").Last()["OperationType"]);
            Assert.Equal(mqtt ? "10" : "20", (string)Saved(collection, dstype)["frequency"]);

            // Delete from the window's list.
            Row(window, collection, dstype).Selected = true;
            Call(window, "buttonDeleteDataSource_Click", null, EventArgs.Empty);
            That(Ui.Pump(() => Saved(collection, dstype) == null), "deleted");
            Assert.NotNull(Saved(source, "SQL"));
            Assert.DoesNotContain(Ui.Closed, text => text.Contains("Error") || text.Contains("Exception") || text.Contains("Not able"));
            window.Dispose();
        }

        [Fact]
        public void GettingTheColumnsOfAnEditedMongoDbToSqlExportAgainListsItsSavedColumnsOnce()
        {
            JArray columns = new JArray(new JObject { ["name"] = "ts", ["type"] = "datetime", ["property"] = "sort", ["format"] = "none" }, new JObject { ["name"] = "temp", ["type"] = "number", ["property"] = "none", ["format"] = "none" });
            store.Collection("datasources").Add(new JObject { ["id"] = "71", ["dstype"] = "SQL", ["conf"] = new JObject { ["collection"] = "Archive-twice", ["columninfo"] = columns } });
            store.Collection("datasources").Add(new JObject { ["id"] = "72", ["dstype"] = "MONGODB-SQL", ["clientip"] = "127.0.0.1", ["frequency"] = "10", ["conf"] = new JObject { ["collection"] = "Export-twice", ["db_table"] = "Archive-twice", ["columninfo"] = columns } });
            MongoDBToSQL_Connector export = new MongoDBToSQL_Connector(new BelmeTor());
            export.SQLDBRequest = new System.Collections.Generic.Dictionary<string, object> { ["server_path"] = "SRV1", ["database"] = "twice", ["collection"] = "Export-twice" };
            ListView chosen = Ui.Field<ListView>(export, "listViewUpdatedColumnInfoList");
            using (Drive(typeof(MongoDBToSQL_Connector)))
            {
                export.Get_Column_Info("Archive-twice", "UPDATE");
                export.Show();
                That(Ui.Pump(() => chosen.Items.Count == 2), "saved columns shown");
                Call(export, "linkLabelGetColumns_LinkClicked", null, null);
                Assert.False(Ui.Pump(() => chosen.Items.Count != 2, 3000));
                Assert.Equal(new[] { "Archive-twice" }, Ui.Field<ComboBox>(export, "comboBoxSQLTables").Items.Cast<string>());
                export.Close();
            }
            // Later tests of the collection compare the window's list with the store's data sources.
            store.Find("datasources", "id", "71").Remove();
            store.Find("datasources", "id", "72").Remove();
        }

        [Fact]
        public void MySqlMarksTheMissingFieldsRedAndTheGivenOnesBlack()
        {
            MySQL_Connector mysql = new MySQL_Connector(new BelmeTor());
            ComboBox tables = Ui.Field<ComboBox>(mysql, "comboBoxSQLTables"), type = Ui.Field<ComboBox>(mysql, "comboBoxMedatataType");
            tables.Items.Add("orders");
            tables.SelectedIndex = 0;
            Ui.Field<TextBox>(mysql, "textBoxFrequency").Text = "10";
            mysql.buttonNext__Click(null, EventArgs.Empty);
            Assert.Equal(new[] { System.Drawing.Color.Red, System.Drawing.Color.Black }, new[] { Ui.Field<Label>(mysql, "labelTableType").ForeColor, Ui.Field<Label>(mysql, "labelFrequency").ForeColor });

            type.SelectedIndex = 0;
            Ui.Field<TextBox>(mysql, "textBoxFrequency").Text = "";
            mysql.buttonNext__Click(null, EventArgs.Empty);
            Assert.Equal(new[] { System.Drawing.Color.Black, System.Drawing.Color.Red }, new[] { Ui.Field<Label>(mysql, "labelTableType").ForeColor, Ui.Field<Label>(mysql, "labelFrequency").ForeColor });
        }

        [Fact]
        public void RemovingASavedColumnOfAnEditedMongoDbToSqlExportTellsTheServiceOnSave()
        {
            JArray columns = new JArray(new JObject { ["name"] = "ts", ["type"] = "datetime", ["property"] = "sort", ["format"] = "none" }, new JObject { ["name"] = "temp", ["type"] = "number", ["property"] = "none", ["format"] = "none" });
            store.Collection("datasources").Add(new JObject { ["id"] = "73", ["dstype"] = "SQL", ["conf"] = new JObject { ["collection"] = "Archive-drop", ["columninfo"] = columns } });
            store.Collection("datasources").Add(new JObject { ["id"] = "74", ["dstype"] = "MONGODB-SQL", ["clientip"] = "127.0.0.1", ["frequency"] = "10", ["conf"] = new JObject { ["collection"] = "Export-drop", ["db_table"] = "Archive-drop", ["columninfo"] = columns } });
            MongoDBToSQL_Connector export = new MongoDBToSQL_Connector(new BelmeTor());
            export.SQLDBRequest = new System.Collections.Generic.Dictionary<string, object> { ["server_path"] = "SRV1", ["database"] = "drop", ["collection"] = "Export-drop" };
            ListView chosen = Ui.Field<ListView>(export, "listViewUpdatedColumnInfoList");
            int saves = store.Collection("metadata_requests").Count;
            using (Drive(typeof(MongoDBToSQL_Connector)))
            {
                export.Get_Column_Info("Archive-drop", "UPDATE");
                export.Show();
                That(Ui.Pump(() => chosen.Items.Count == 2), "saved columns shown");
                chosen.Items.Cast<ListViewItem>().Single(i => i.Text == "temp").Selected = true;
                Call(export, "buttonRemove_Click", null, EventArgs.Empty);
                export.buttonNext__Click(null, EventArgs.Empty);
                That(Ui.Pump(() => store.Collection("metadata_requests").Count > saves), "saved");
                That(Ui.Pump(() => Ui.Closed.Any(m => m.Contains("Metadata updated in MongoDB!"))), "told");
                export.Close();
            }
            Assert.Equal(new[] { "temp" }, store.Collection("metadata_requests").Last()["DeleteColumn"]?.Select(c => (string)c));
            store.Find("datasources", "id", "73").Remove();
            store.Find("datasources", "id", "74").Remove();
        }

        [Fact]
        public void GettingTheColumnsOfAnEditedMySqlDataSourceAgainListsItsSavedColumnsOnce()
        {
            store.Collection("datasources").Add(new JObject
            {
                ["id"] = "75", ["dstype"] = "MYSQL", ["type"] = "Batch", ["clientip"] = "127.0.0.1", ["frequency"] = "10",
                ["conf"] = new JObject { ["collection"] = "Batch-twice", ["columninfo"] = new JArray(new JObject { ["name"] = "ts", ["type"] = "string", ["property"] = "sort", ["format"] = "none" }, new JObject { ["name"] = "temp", ["type"] = "number", ["property"] = "none", ["format"] = "none" }) },
            });
            JObject table = new JObject { ["connector"] = "mysql", ["database"] = "twice", ["table"] = "twice", ["columns"] = new JArray(new JObject { ["name"] = "ts", ["type"] = "string" }, new JObject { ["name"] = "temp", ["type"] = "number" }) };
            store.Collection("source_tables").Add(table);
            MySQL_Connector mysql = new MySQL_Connector(new BelmeTor());
            mysql.SQLDBRequest = new System.Collections.Generic.Dictionary<string, object> { ["server_path"] = "SRV1", ["database"] = "twice", ["collection"] = "Batch-twice" };
            ListView chosen = Ui.Field<ListView>(mysql, "listViewUpdatedColumnInfoList");
            using (Drive(typeof(MySQL_Connector)))
            {
                mysql.SQLTable("twice", "UPDATE");
                mysql.Show();
                That(Ui.Pump(() => chosen.Items.Count == 2 && Ui.Field<ListView>(mysql, "listViewSourceColumnInfoList").Items.Count == 2), "saved columns shown");
                Call(mysql, "linkLabelGetColumns_LinkClicked", null, null);
                Assert.False(Ui.Pump(() => chosen.Items.Count != 2, 3000));
                Assert.Equal(new[] { "twice" }, Ui.Field<ComboBox>(mysql, "comboBoxSQLTables").Items.Cast<string>());
                mysql.Close();
            }
            store.Find("datasources", "id", "75").Remove();
            table.Remove();
        }

        [Fact]
        public void SqliteMarksAMissingTypeRedAndAGivenOneBlack()
        {
            SQLiteConnector sqlite = new SQLiteConnector(new BelmeTor());
            Label type = Ui.Field<Label>(sqlite, "labelTableType");
            sqlite.buttonNext__Click(null, EventArgs.Empty);
            Assert.Equal(System.Drawing.Color.Red, type.ForeColor);
            Ui.Field<ComboBox>(sqlite, "comboBoxMedatataType").SelectedIndex = 0;
            sqlite.buttonNext__Click(null, EventArgs.Empty);
            Assert.Equal(System.Drawing.Color.Black, type.ForeColor);
        }

        [Fact]
        public void MqttGetColumnsWithNoCollectionDoesNotBlockTheNextOne()
        {
            store.Collection("datasources").Add(new JObject
            {
                ["id"] = "8" + store.Collection("datasources").Count, ["dstype"] = "SQL", ["type"] = "Archive", ["clientip"] = "127.0.0.1", ["frequency"] = "5",
                ["conf"] = new JObject { ["collection"] = "Archive-mqttsrc", ["dbname"] = "plant", ["table"] = "mqttsrc", ["columninfo"] = new JArray(new JObject { ["name"] = "ts", ["type"] = "datetime", ["property"] = "sort", ["format"] = "none" }) },
            });
            MongoDB_MQTT_Connector mqtt = new MongoDB_MQTT_Connector(new BelmeTor());
            mqtt.MONGOMQTTDBRequest["collection_list"] = new System.Collections.Generic.List<string> { "Archive-mqttsrc" };
            mqtt.MONGOMQTTDBRequest["mqtt_details"] = new JObject { ["projectname"] = "broker" };
            mqtt.MONGOMQTTDBRequest["connectorname"] = "MongoDB to MQTT";
            using (Drive(typeof(MongoDB_MQTT_Connector)))
            {
                mqtt.Show();
                Call(mqtt, "linkLabelGetColumns_LinkClicked", null, null);
                Ui.Field<ComboBox>(mqtt, "comboBoxmMongoCollections").SelectedIndex = 0;
                Call(mqtt, "linkLabelGetColumns_LinkClicked", null, null);
                Assert.True(Ui.Pump(() => Ui.Field<ListView>(mqtt, "listViewSourceColumnInfoList").Items.Count == 1), string.Join("\n", Ui.Closed));
                mqtt.Close();
            }
        }

        [Fact]
        public void EditingAnAbbSqlConnectorLoadsItFromTheAbbService()
        {
            store.Collection("connectors").Add(new JObject
            {
                ["index"] = 77, ["name"] = "symphony", ["type"] = "ABB-SQL", ["connectorname"] = "ABB Symphony",
                ["details"] = new JObject { ["server_path"] = "SRV9", ["database"] = "symphony", ["username"] = "sa", ["password"] = "pw" },
            });
            SQLLoginPage page = new SQLLoginPage(new BelmeTor());
            page.Request["ConnectorName"] = "ABB Symphony";
            page.Request["ConnectorType"] = "ABB-SQL";
            page.loadData("77", "ABB-SQL", "UPDATE", "symphony");
            Assert.True(Ui.Pump(() => Ui.Field<ComboBox>(page, "comboBoxDatabaseName").Text == "symphony"));
            Assert.Equal("http://127.0.0.1:60070/connector/abb", page.TargetURL);
        }
    }
}
