/*
 * Runs a configuration window that lists Modbus gateways, slaves, tags and groups held by a web
 * service under TargetURL, and lets the user add, edit and delete them. Each Refresh method sends
 * a GET for one list as JSON, stores it in the matching ALL* field and rebuilds its list view. The
 * selection handlers and edit buttons then look up the chosen row in that cached field by its
 * first column (index, or name for groups) and copy the entry into a detail text box or a child
 * dialog. Add and edit buttons open modal dialogs and refresh once they close, while delete
 * buttons POST an ops=delete request and then refresh whatever the outcome. The Refresh methods
 * are async void, so callers start them without awaiting and several requests may be in flight at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using System.Threading;

namespace BelmeTor
{
	public partial class Modbus : Form
	{
		private System.Windows.Forms.Button buttonRefreshGateways;
		private System.Windows.Forms.Button buttonEditGateway;
		private System.Windows.Forms.Button buttonAddGateway;
		private System.Windows.Forms.Button buttonRemoveGateway;
		private System.Windows.Forms.GroupBox groupBoxGatewayDetails;
		private System.Windows.Forms.ListView listViewGateways;
		private System.Windows.Forms.ColumnHeader columnHeaderIndex;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.GroupBox groupBoxConnectorDetails;
		private System.Windows.Forms.TextBox textBoxGatewayDetails;
		private System.Windows.Forms.GroupBox groupBoxSlaveDetails;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxSlaveDetails;
		private System.Windows.Forms.Button buttonRefreshSlaves;
		private System.Windows.Forms.ListView listViewSlaves;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button buttonEditSlave;
		private System.Windows.Forms.Button buttonAddSlave;
		private System.Windows.Forms.Button buttonRemoveSlave;
		private System.Windows.Forms.GroupBox groupBoxTagDetails;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox textBoxTagDetails;
		private System.Windows.Forms.Button buttonRefreshTags;
		private System.Windows.Forms.ListView listViewTags;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button buttonEditTag;
		private System.Windows.Forms.Button buttonAddTag;
		private System.Windows.Forms.Button buttonRemoveTag;
		private System.Windows.Forms.GroupBox groupBoxGroupDetails;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox textBoxGroupDetails;
		private System.Windows.Forms.Button buttonRefreshGroups;
		private System.Windows.Forms.ListView listViewGroups;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.Button buttonEditGroup;
		private System.Windows.Forms.Button buttonAddGroup;
		private System.Windows.Forms.Button buttonRemoveGroup;

		public List<Dictionary<string, string>> ColumnInfo = new List<Dictionary<string, string>>();
		public List<Dictionary<string, object>> SelectedGateways = new List<Dictionary<string, object>>();
		public List<Dictionary<string, object>> Slaves = new List<Dictionary<string, object>>();
		public List<Dictionary<string, object>> DataInfo = new List<Dictionary<string, object>>();
		public Dictionary<string, object> GROUPDETAILS = new Dictionary<string, object>();

		/// <summary>
		/// Caches of the last lists fetched from the service, one per entity. Each Refresh method
		/// replaces its list wholesale on success, and the handlers look entries up in it by index
		/// (groups by name), so they see whatever the most recent completed refresh returned.
		/// </summary>
		public List<Dictionary<string, object>> ALLGROUPS = new List<Dictionary<string, object>>();
		public List<Dictionary<string, object>> ALLGATEWAYS = new List<Dictionary<string, object>>();
		public List<Dictionary<string, object>> ALLSLAVES = new List<Dictionary<string, object>>();
		public List<Dictionary<string, object>> ALLTAGS = new List<Dictionary<string, object>>();

		/// <summary>
		/// The address is built once when the form is created, so later changes to
		/// BelmeTor.TARGETURL do not reach an open form.
		/// </summary>
		public string TargetURL = $"{BelmeTor.TARGETURL}/modbus";

		/// <summary>
		/// Builds the designer controls first, then replaces the resource icon with icon.ico from
		/// the startup folder; any failure to load that file is ignored and the designer icon
		/// stays.
		/// </summary>
		public Modbus()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			this.InitializeComponent();

			try
			{
				this.Icon = new System.Drawing.Icon(Application.StartupPath.ToString() + "\\icon.ico");
			}
			catch { }
		}

		public void RunExecutable(string strFilePath, string strArgs)
		{
			try
			{
				// Starts the given program with its arguments in a hidden window and returns
				// without waiting for it to exit; a failure to start is shown in a message box
				// rather than thrown to the caller.
				Process Exe = new Process();
				Exe.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				Exe.StartInfo.CreateNoWindow = true;
				Exe.StartInfo.FileName = strFilePath;
				Exe.StartInfo.Arguments = strArgs;
				Exe.Start();
			}
			catch (Exception E)
			{
				MessageBox.Show(E.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void buttonRefresh_Click(object sender, EventArgs e)
		{
			// Wired only to the gateway refresh button, so it reloads just the gateway list, not
			// slaves, tags or groups.
			this.RefreshGatewayList();
		}

		private void Modbus_Load(object sender, EventArgs e)
		{
			// All four panels are disabled while loading, but because PageLoad only starts async
			// void refreshes, they are enabled again as soon as the requests are sent, not when
			// the responses arrive.
			groupBoxGatewayDetails.Enabled = false;
			groupBoxSlaveDetails.Enabled = false;
			groupBoxTagDetails.Enabled = false;
			groupBoxGroupDetails.Enabled = false;

			// Blocks the UI thread for one second before the first requests go out; the form
			// cannot repaint or respond during that time.
			Thread.Sleep(1000);
			this.PageLoad();

			groupBoxGatewayDetails.Enabled = true;
			groupBoxSlaveDetails.Enabled = true;
			groupBoxTagDetails.Enabled = true;
			groupBoxGroupDetails.Enabled = true;
		}

		private void buttonAddGateway_Click_1(object sender, EventArgs e)
		{
			try
			{
				// ShowDialog blocks until the gateway dialog closes, so the list is reloaded only
				// after the user is done; the ADD caption puts the dialog's shared button into
				// create mode rather than edit mode.
				ModbusGateway modbusGateway = new ModbusGateway();
				modbusGateway.buttonAddGateway.Text = "ADD";
				modbusGateway.ShowDialog();
				RefreshGatewayList();
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private async void buttonAddGroup_Click_1(object sender, EventArgs e)
		{
			try
			{
				// Fetches the gateway, slave and tag lists fresh from the service, one request
				// after another, instead of using the cached ALL* fields, and hands them to the
				// group dialog. A failed request or unreadable JSON skips the dialog and shows the
				// error instead.
				string responseString;
				HttpResponseMessage response;
				ModbusGroup modbusGroup = new ModbusGroup();
				var httpClient = new HttpClient();

				response = await httpClient.GetAsync($"{TargetURL}/get-gateway-list/");
				responseString = await response.Content.ReadAsStringAsync();
				modbusGroup.ALLGATEWAYS = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

				response = await httpClient.GetAsync($"{TargetURL}/get-slave-list/");
				responseString = await response.Content.ReadAsStringAsync();
				modbusGroup.ALLSLAVES = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

				response = await httpClient.GetAsync($"{TargetURL}/get-tag-list/");
				responseString = await response.Content.ReadAsStringAsync();
				modbusGroup.ALLTAGS = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);

				modbusGroup.ShowDialog();
				RefreshGroupList();
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonAddSlave_Click(object sender, EventArgs e)
		{
			try
			{
				// Same pattern as the gateway add: a modal dialog in ADD mode, then a reload of
				// the slave list once it closes.
				ModbusSlave modbusSlave = new ModbusSlave();
				modbusSlave.buttonAddSlave.Text = "ADD";
				modbusSlave.ShowDialog();
				RefreshSlaveList();
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonAddTag_Click(object sender, EventArgs e)
		{
			try
			{
				// Same pattern for tags: the ADD caption sets the dialog to create mode, and the
				// tag list is reloaded after it closes.
				ModbusTag modbusTag = new ModbusTag();
				modbusTag.buttonAddTag.Text = "ADD";
				modbusTag.ShowDialog();
				RefreshTagList();
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonEditGateway_Click(object sender, EventArgs e)
		{
			try
			{
				// Only a single selected row can be edited. Its first column holds the index,
				// which is compared as text with each cached gateway's index; the matching entry's
				// name, IP address and port are copied into the dialog before it opens in EDIT
				// mode.
				if (listViewGateways.SelectedItems.Count == 1)
				{
					ModbusGateway modbusGateway = new ModbusGateway();
					foreach (ListViewItem item in listViewGateways.SelectedItems)
					{
						string index = item.SubItems[0].Text;
						foreach (Dictionary<string, object> gateway in ALLGATEWAYS)
						{
							if (index == gateway["index"].ToString())
							{
								modbusGateway.index = gateway["index"].ToString();
								modbusGateway.strGateWayName = gateway["name"].ToString();
								modbusGateway.strGateWayIP = gateway["ip_address"].ToString();
								modbusGateway.strGateWayPortNumber = gateway["port"].ToString();
							}
						}
					}
					modbusGateway.buttonAddGateway.Text = "EDIT";
					modbusGateway.ShowDialog();
				}
				else
					MessageBox.Show("No Gateway has been selected to edit!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);

				// Runs on both branches, so the gateway list is reloaded even when nothing was
				// selected.
				RefreshGatewayList();
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void listViewGateways_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// With zero or several rows selected nothing happens and the details box keeps its
				// previous text.
				if (listViewGateways.SelectedItems.Count == 1)
				{
					foreach (ListViewItem item in listViewGateways.SelectedItems)
					{
						string index = item.SubItems[0].Text;
						string temp = "";
						List<string> res = new List<string>();
						foreach (Dictionary<string, object> gateway in ALLGATEWAYS)
						{
							if (index == gateway["index"].ToString())
							{
								// Round-tripping through JSON turns every value into a string so
								// each field can be printed as KEY : value. Password and index
								// keys, compared case-insensitively, are left out; for example an
								// entry with index 3, name GW1 and port 502 gives the lines NAME :
								// GW1 and PORT : 502.
								var jsonString = JsonConvert.SerializeObject(gateway, Formatting.Indented);
								var Values = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonString);
								foreach (var item2 in Values)
								{
									string temp2 = item2.Key.ToLower();
									if(temp2 != "password" && temp2 != "index")
									{
										temp = item2.Key.ToUpper() + " : " + item2.Value;
										res.Add(temp);
									}
								}
							}
						}
						textBoxGatewayDetails.Text = string.Join(Environment.NewLine, res);
					}
				}
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private async void buttonRemoveGateway_Click(object sender, EventArgs e)
		{
			try
			{
				// Sends a delete request for the one selected gateway, identified by both index
				// and name, to the shared add/edit/delete endpoint.
				IDictionary<string, string> request = new Dictionary<string, string>();
				var httpClient = new HttpClient();
				if (listViewGateways.SelectedItems.Count == 1)
				{
					// Exactly one row is selected here, so this loop body runs once.
					foreach (ListViewItem item in listViewGateways.SelectedItems)
					{
						request["index"] = item.SubItems[0].Text;
						request["name"] = item.SubItems[1].Text;
						request["ops"] = "delete";

						var json = JsonConvert.SerializeObject(request, Formatting.Indented);
						HttpResponseMessage response = await httpClient.PostAsync($"{TargetURL}/add-edit-del-gateway/", new StringContent(json, Encoding.UTF8, "application/json"));
						string responseString = await response.Content.ReadAsStringAsync();
						// The service replies with a JSON string. The value present means the
						// gateway still belongs to a group and nothing is removed locally; any
						// other reply is treated as a successful delete.
						var output = JsonConvert.DeserializeObject<string>(responseString);

						if (output == "present")
							MessageBox.Show("Gateway cannot be deleted as it is already part of a group!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						else
						{
							// Rows are matched by ListViewItem.ToString, which includes the item's
							// text, that is its first column, and removed from the view before the
							// full reload below.
							List<string> Rows = new List<string>();
							foreach (var temp in listViewGateways.SelectedItems)
							{
								Rows.Add(temp.ToString());
							}
							foreach (var row in Rows)
							{
								for (int i = 0; i < listViewGateways.Items.Count; i++)
								{
									if (listViewGateways.Items[i].ToString() == row)
									{
										listViewGateways.Items.RemoveAt(i);
									}
								}
							}
							textBoxGatewayDetails.Text = "";
							MessageBox.Show("Gateway has been deleted!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				else
					MessageBox.Show("No Gateway has been selected to delete!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Outside the try block, so the gateway list is reloaded after a delete, a refusal or
			// an error alike.
			RefreshGatewayList();
		}

		private void listViewSlaves_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				string temp = "";
				List<string> res = new List<string>();
				if (listViewSlaves.SelectedItems.Count == 1)
				{
					foreach (ListViewItem item in listViewSlaves.SelectedItems)
					{
						string index = item.SubItems[0].Text;
						foreach (Dictionary<string, object> gateway in ALLSLAVES)
						{
							if (index == gateway["index"].ToString())
							{
								var jsonString = JsonConvert.SerializeObject(gateway, Formatting.Indented);
								// Every top-level key except trigger is printed as KEY : value.
								// The trigger value is then parsed as its own JSON object and its
								// keys are appended, so a slave without a trigger key ends in the
								// catch block and the text box is not updated.
								var Values = JObject.Parse(jsonString.ToString());
								foreach (var item2 in Values)
								{
									if (item2.Key.ToLower() != "trigger")
									{
										temp = string.Format("{0} : {1}", item2.Key.ToUpper(), item2.Value);
										res.Add(temp);
									}
								}
								var trigger = JObject.Parse(Values["trigger"].ToString());
								foreach (var item2 in trigger)
								{
									res.Add(item2.Key.ToUpper() + " : " + item2.Value);
								}
							}
						}
						textBoxSlaveDetails.Text = string.Join(Environment.NewLine, res);
					}
				}
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private async void buttonRemoveSlave_Click(object sender, EventArgs e)
		{
			try
			{
				// Same delete protocol as gateways, posted to the slave endpoint; present means
				// the slave is still used by a group.
				IDictionary<string, string> request = new Dictionary<string, string>();
				var httpClient = new HttpClient();
				if (listViewSlaves.SelectedItems.Count == 1)
				{
					foreach (ListViewItem item in listViewSlaves.SelectedItems)
					{
						request["index"] = item.SubItems[0].Text;
						request["name"] = item.SubItems[1].Text;
						request["ops"] = "delete";

						var json = JsonConvert.SerializeObject(request, Formatting.Indented);
						HttpResponseMessage response = await httpClient.PostAsync($"{TargetURL}/add-edit-del-slave/", new StringContent(json, Encoding.UTF8, "application/json"));
						string responseString = await response.Content.ReadAsStringAsync();
						var output = JsonConvert.DeserializeObject<string>(responseString);

						if (output == "present")
							MessageBox.Show("Slave cannot be deleted as it is already part of a group!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						else
						{
							List<string> Rows = new List<string>();
							foreach (var temp in listViewSlaves.SelectedItems)
							{
								Rows.Add(temp.ToString());
							}
							foreach (var row in Rows)
							{
								for (int i = 0; i < listViewSlaves.Items.Count; i++)
								{
									if (listViewSlaves.Items[i].ToString() == row)
									{
										listViewSlaves.Items.RemoveAt(i);
									}
								}
							}
							textBoxSlaveDetails.Text = "";
							MessageBox.Show("Slave has been deleted!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				else
					MessageBox.Show("No Slave has been selected to delete!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			RefreshSlaveList();
		}

		private void buttonEditSlave_Click(object sender, EventArgs e)
		{
			try
			{
				if (listViewSlaves.SelectedItems.Count == 1)
				{
					// Copies the cached slave with the selected index into the dialog: index, name
					// and slave ID.
					ModbusSlave modbusSlave = new ModbusSlave();
					foreach (ListViewItem item in listViewSlaves.SelectedItems)
					{
						string index = item.SubItems[0].Text;
						foreach (Dictionary<string, object> slave in ALLSLAVES)
						{
							if (index == slave["index"].ToString())
							{
								modbusSlave.index = slave["index"].ToString();
								modbusSlave.strSlaveName = slave["name"].ToString();
								modbusSlave.strSlaveID = slave["slave_id"].ToString();
								// The trigger type is always preset to the Timed entry, whatever
								// the stored slave holds; if the combo has no such entry, IndexOf
								// gives -1 and the selection is cleared.
								modbusSlave.comboBoxSlaveTriggerType.SelectedIndex = modbusSlave.comboBoxSlaveTriggerType.Items.IndexOf("Timed");
							}
						}
					}
					modbusSlave.buttonAddSlave.Text = "EDIT";
					modbusSlave.ShowDialog();
				}
				else
					MessageBox.Show("No Slave has been selected to edit!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Reloads all four lists, not only slaves, and runs whether or not the dialog was
			// shown or an error occurred.
			PageLoad();
		}

		private void buttonRefreshSlaves_Click(object sender, EventArgs e)
		{
			RefreshSlaveList();
		}

		private void buttonEditTag_Click(object sender, EventArgs e)
		{
			try
			{
				if (listViewTags.SelectedItems.Count == 1)
				{
					ModbusTag modbusTag = new ModbusTag();
					foreach (ListViewItem item in listViewTags.SelectedItems)
					{
						string index = item.SubItems[0].Text;
						foreach (Dictionary<string, object> tag in ALLTAGS)
						{
							if (index == tag["index"].ToString())
							{
								// Text fields are copied straight from the cached tag entry with
								// the selected index.
								modbusTag.index = tag["index"].ToString();
								modbusTag.strSlaveDataName = tag["name"].ToString();
								modbusTag.strSlaveDataRegisterAddress = tag["register_address"].ToString();
								modbusTag.strSlaveDataMultiFactor = tag["multiplication_factor"].ToString();
								// Combo boxes are set by looking up the stored text in their item
								// lists; a value missing from the list gives -1, which leaves that
								// combo unselected.
								modbusTag.comboBoxSlaveDataFunctionCall.SelectedIndex = modbusTag.comboBoxSlaveDataFunctionCall.Items.IndexOf(tag["function_call"].ToString());
								// data_type arrives as nested JSON and is parsed again to read its
								// type, endian and wordorder keys; a missing key raises an error
								// that ends in the catch block.
								var dataInfo = JsonConvert.DeserializeObject<Dictionary<string, object>>(tag["data_type"].ToString());
								modbusTag.comboBoxSlaveDataType.SelectedIndex = modbusTag.comboBoxSlaveDataType.Items.IndexOf(dataInfo["type"].ToString());
								modbusTag.comboBoxSlaveDataEndian.SelectedIndex = modbusTag.comboBoxSlaveDataEndian.Items.IndexOf(dataInfo["endian"].ToString());
								// Byteswap is 1 when byte and word order disagree: endian big with
								// wordorder little, or endian small with wordorder big. Any other
								// pair, such as big with big, keeps 0.
								string byteswap = "0";
								if (dataInfo["endian"].ToString() == "big" && dataInfo["wordorder"].ToString() == "little")
									byteswap = "1";
								if (dataInfo["endian"].ToString() == "small" && dataInfo["wordorder"].ToString() == "big")
									byteswap = "1";
								modbusTag.comboBoxSlaveDataByteswap.SelectedIndex = modbusTag.comboBoxSlaveDataByteswap.Items.IndexOf(byteswap);
								// scaling must parse to a list of at least four values; a shorter
								// list raises an index error that the catch block reports, and the
								// dialog is not shown.
								var scale = JsonConvert.DeserializeObject<List<object>>(tag["scaling"].ToString());
								modbusTag.textBoxSlaveDataScale1.Text = scale[0].ToString();
								modbusTag.textBoxSlaveDataScale2.Text = scale[1].ToString();
								modbusTag.textBoxSlaveDataScale3.Text = scale[2].ToString();
								modbusTag.textBoxSlaveDataScale4.Text = scale[3].ToString();

							}
						}
					}
					modbusTag.buttonAddTag.Text = "EDIT";
					modbusTag.ShowDialog();
				}
				else
					MessageBox.Show("No Tag has been selected to edit!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Like the slave edit, this reloads all four lists afterwards, including after an
			// error.
			PageLoad();
		}

		private void buttonRefreshTags_Click(object sender, EventArgs e)
		{
			RefreshTagList();
		}

		private async void buttonRemoveTag_Click(object sender, EventArgs e)
		{
			try
			{
				// Same delete protocol again, posted to the tag endpoint; present means the tag is
				// still part of a group.
				IDictionary<string, string> request = new Dictionary<string, string>();
				var httpClient = new HttpClient();
				if (listViewTags.SelectedItems.Count == 1)
				{
					foreach (ListViewItem item in listViewTags.SelectedItems)
					{
						request["index"] = item.SubItems[0].Text;
						request["name"] = item.SubItems[1].Text;
						request["ops"] = "delete";

						var json = JsonConvert.SerializeObject(request, Formatting.Indented);
						HttpResponseMessage response = await httpClient.PostAsync($"{TargetURL}/add-edit-del-tag/", new StringContent(json, Encoding.UTF8, "application/json"));
						string responseString = await response.Content.ReadAsStringAsync();
						var output = JsonConvert.DeserializeObject<string>(responseString);

						if (output == "present")
							MessageBox.Show("Tag cannot be deleted as it is already part of a group!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						else
						{
							List<string> Rows = new List<string>();
							foreach (var temp in listViewTags.SelectedItems)
							{
								Rows.Add(temp.ToString());
							}
							foreach (var row in Rows)
							{
								for (int i = 0; i < listViewTags.Items.Count; i++)
								{
									if (listViewTags.Items[i].ToString() == row)
									{
										listViewTags.Items.RemoveAt(i);
									}
								}
							}
							textBoxTagDetails.Text = "";
							MessageBox.Show("Tag has been deleted!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				else
					MessageBox.Show("No Tag has been selected to delete!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			RefreshTagList();
		}

		private void listViewTags_SelectedIndexChanged(object sender, EventArgs e)
		{
			string temp = "";
			List<string> res = new List<string>();
			try
			{
				if (listViewTags.SelectedItems.Count == 1)
				{
					foreach (ListViewItem item in listViewTags.SelectedItems)
					{
						string index = item.SubItems[0].Text;
						foreach (Dictionary<string, object> gateway in ALLTAGS)
						{
							if (index == gateway["index"].ToString())
							{
								var jsonString = JsonConvert.SerializeObject(gateway, Formatting.Indented);
								var Values = JObject.Parse(jsonString.ToString());
								// Only some fields are printed, in the order their keys appear in
								// the cached entry: a DATA_TYPE header followed by each of its
								// nested keys, plus register_address, multiplication_factor and
								// size. Other keys such as name and index are not shown.
								foreach (var item2 in Values)
								{
									string temp2 = item2.Key.ToLower();
									if (temp2 != "password")
									{
										if(temp2 == "data_type")
										{
											temp = item2.Key.ToUpper() + " : ";
											res.Add(temp);
											var subValues = JObject.Parse(Values["data_type"].ToString());
											foreach (var item3 in subValues)
											{
												temp = string.Format("{0} : {1}", item3.Key.ToUpper(), item3.Value);
												res.Add(temp);
											}
										}
										else if(temp2 == "register_address" || temp2 == "multiplication_factor" || temp2 == "size")
										{
											temp = string.Format("{0} : {1}", item2.Key.ToUpper(), item2.Value);
											res.Add(temp);
										}

									}
								}
							}
						}
						textBoxTagDetails.Text = string.Join(Environment.NewLine, res);
					}
				}
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonRefreshGroups_Click(object sender, EventArgs e)
		{
			RefreshGroupList();
		}

		public void PageLoad()
		{
			// Starts the four refreshes one after another without waiting for any of them, since
			// each is async void; their responses can arrive and fill the views in any order.
			RefreshGroupList();
			RefreshGatewayList();
			RefreshSlaveList();
			RefreshTagList();
		}

		public async void RefreshGroupList()
		{
			try
			{
				IDictionary<string, string> request = new Dictionary<string, string>();
				var httpClient = new HttpClient();

				// The view is cleared before the request, so it stays empty while the response is
				// awaited and also if the request fails.
				this.listViewGroups.Items.Clear();
				Dictionary<string, string> columnInfo = new Dictionary<string, string>();
				HttpResponseMessage response = await httpClient.GetAsync($"{TargetURL}/get-group-list/");
				string responseString = await response.Content.ReadAsStringAsync();
				// Replaces the cached group list that the selection, edit and delete handlers
				// read.
				ALLGROUPS = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
				// Groups are listed by name in a single column. While the view is empty a row is
				// built directly; after that a row is built when any existing row's text differs
				// from this group's name, and if every existing row matches, the default empty
				// item is added instead. For groups A then B, A is added through the else branch,
				// and B is built because row A differs.
				foreach (Dictionary<string, object> group in ALLGROUPS)
				{
					ListViewItem newItem = new ListViewItem();
					if (listViewGroups.Items.Count > 0)
					{
						foreach (ListViewItem item in listViewGroups.Items)
						{
							if (item.SubItems[0].Text != group["name"].ToString())
							{
								newItem = new ListViewItem(new string[] { group["name"].ToString() });
							}
						}
					}
					else
					{
						newItem = new ListViewItem(new string[] { group["name"].ToString() });
					}
					listViewGroups.Items.Add(newItem);
				}
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public async void RefreshGatewayList()
		{
			try
			{
				IDictionary<string, string> request = new Dictionary<string, string>();
				var httpClient = new HttpClient();

				this.listViewGateways.Items.Clear();
				Dictionary<string, string> columnInfo = new Dictionary<string, string>();
				HttpResponseMessage response = await httpClient.GetAsync($"{TargetURL}/get-gateway-list/");
				string responseString = await response.Content.ReadAsStringAsync();
				// This is the cache the gateway selection and edit handlers read, matching rows
				// against its index values.
				ALLGATEWAYS = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
				// Each row shows index then name. The list view sorts ascending by the first
				// column's text, so an index of 10 sorts before 9.
				foreach (Dictionary<string, object> gateway in ALLGATEWAYS)
				{
					ListViewItem newItem = new ListViewItem();
					if (listViewGateways.Items.Count > 0)
					{
						foreach (ListViewItem item in listViewGateways.Items)
						{
							if (item.SubItems[0].Text != gateway["index"].ToString())
							{
								newItem = new ListViewItem(new string[] { gateway["index"].ToString(), gateway["name"].ToString() });
							}
						}
					}
					else
					{
						newItem = new ListViewItem(new string[] { gateway["index"].ToString(), gateway["name"].ToString() });
					}
					listViewGateways.Items.Add(newItem);
				}
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public async void RefreshSlaveList()
		{
			try
			{
				IDictionary<string, string> request = new Dictionary<string, string>();
				var httpClient = new HttpClient();

				// Same clear, fetch and rebuild sequence as the gateway list, against the slave
				// list endpoint.
				this.listViewSlaves.Items.Clear();
				Dictionary<string, string> columnInfo = new Dictionary<string, string>();
				HttpResponseMessage response = await httpClient.GetAsync($"{TargetURL}/get-slave-list/");
				string responseString = await response.Content.ReadAsStringAsync();
				// This is the cache the slave selection and edit handlers read, matching on index.
				ALLSLAVES = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
				foreach (Dictionary<string, object> slave in ALLSLAVES)
				{
					ListViewItem newItem = new ListViewItem();
					if (listViewSlaves.Items.Count > 0)
					{
						foreach (ListViewItem item in listViewSlaves.Items)
						{
							if (item.SubItems[0].Text != slave["index"].ToString())
							{
								newItem = new ListViewItem(new string[] { slave["index"].ToString(), slave["name"].ToString() });
							}
						}
					}
					else
					{
						newItem = new ListViewItem(new string[] { slave["index"].ToString(), slave["name"].ToString() });
					}
					listViewSlaves.Items.Add(newItem);
				}
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public async void RefreshTagList()
		{
			try
			{
				IDictionary<string, string> request = new Dictionary<string, string>();
				var httpClient = new HttpClient();

				// Same clear, fetch and rebuild sequence for tags; the rows show index and name.
				this.listViewTags.Items.Clear();
				Dictionary<string, string> columnInfo = new Dictionary<string, string>();
				HttpResponseMessage response = await httpClient.GetAsync($"{TargetURL}/get-tag-list/");
				string responseString = await response.Content.ReadAsStringAsync();
				// This is the cache the tag selection and edit handlers read; each entry also
				// holds the nested data_type and scaling values they parse.
				ALLTAGS = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(responseString);
				foreach (Dictionary<string, object> tag in ALLTAGS)
				{
					ListViewItem newItem = new ListViewItem();
					if (listViewTags.Items.Count > 0)
					{
						foreach (ListViewItem item in listViewTags.Items)
						{
							if (item.SubItems[0].Text != tag["index"].ToString())
							{
								newItem = new ListViewItem(new string[] { tag["index"].ToString(), tag["name"].ToString() });
							}
						}
					}
					else
					{
						newItem = new ListViewItem(new string[] { tag["index"].ToString(), tag["name"].ToString() });
					}
					listViewTags.Items.Add(newItem);
				}
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void listViewGroups_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				string temp = "";
				List<string> res = new List<string>();
				if (listViewGroups.SelectedItems.Count == 1)
				{
					foreach (ListViewItem item in listViewGroups.SelectedItems)
					{
						string index = item.SubItems[0].Text;
						foreach (Dictionary<string, object> group in ALLGROUPS)
						{
							// Groups are matched by name, their only column. Of the group's keys
							// only type is printed, as TYPE : value, so a group without a type key
							// leaves the details box empty.
							if (index == group["name"].ToString())
							{
								var jsonString = JsonConvert.SerializeObject(group, Formatting.Indented);
								var Values = JObject.Parse(jsonString);
								foreach (var item2 in Values)
								{
									string temp2 = item2.Key.ToLower();
									if (temp2 != "password")
									{
										if (temp2 == "type")
										{
											temp = string.Format("{0} : {1}", item2.Key.ToUpper(), item2.Value);
											res.Add(temp);
										}
									}
								}
							}
						}
						textBoxGroupDetails.Text = string.Join(Environment.NewLine, res);
					}
				}
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private async void buttonRemoveGroup_Click(object sender, EventArgs e)
		{
			try
			{
				// Group deletion posts only name and ops to its own endpoint. The reply is read
				// but not checked, so the row is removed locally and the deleted message is shown
				// whatever the service answers; the reload below then shows the service's actual
				// list.
				IDictionary<string, string> request = new Dictionary<string, string>();
				var httpClient = new HttpClient();
				if (listViewGroups.SelectedItems.Count == 1)
				{
					foreach (ListViewItem item in listViewGroups.SelectedItems)
					{
						request["name"] = item.SubItems[0].Text;
						request["ops"] = "delete";

						var json = JsonConvert.SerializeObject(request, Formatting.Indented);
						HttpResponseMessage response = await httpClient.PostAsync($"{TargetURL}/edit-del-group/", new StringContent(json, Encoding.UTF8, "application/json"));

						string responseString = await response.Content.ReadAsStringAsync();

						List<string> Rows = new List<string>();
						foreach (var temp in listViewGroups.SelectedItems)
						{
							Rows.Add(temp.ToString());
						}
						foreach (var row in Rows)
						{
							for (int i = 0; i < listViewGroups.Items.Count; i++)
							{
								if (listViewGroups.Items[i].ToString() == row)
								{
									listViewGroups.Items.RemoveAt(i);
								}
							}
						}
						textBoxGroupDetails.Text = "";
						MessageBox.Show("Group has been deleted!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else
					MessageBox.Show("No Group has been selected to delete!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			RefreshGroupList();
		}

		private void buttonEditGroup_Click(object sender, EventArgs e)
		{
			try
			{
				if (listViewGroups.SelectedItems.Count == 1)
				{
					// Passes the cached group dictionary whose name matches the selected row to
					// the editor dialog as GROUPINFO, then reloads the group list once the dialog
					// closes, or straight away if nothing was selected.
					ModbusEditor modbusEditor = new ModbusEditor();
					foreach (ListViewItem item in listViewGroups.SelectedItems)
					{
						string index = item.SubItems[0].Text;
						foreach (Dictionary<string, object> group in ALLGROUPS)
						{
							if (index == group["name"].ToString())
							{
								modbusEditor.GROUPINFO = group;
							}
						}
					}
					modbusEditor.ShowDialog();
				}
				else
					MessageBox.Show("No Group has been selected to edit!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			RefreshGroupList();
		}
	}
}
