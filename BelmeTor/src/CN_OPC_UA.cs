/*
 * A WinForms dialog that creates or edits an OPC UA connection on a backend service. The user
 * names the connection and then chooses one of two ways to reach the server: a direct endpoint
 * url, or a host and port that are posted to a discover-servers call whose results fill a combo
 * box. The user also sets security options, optional username/password login and a realtime alarm
 * flag, and saves the connection as JSON. The Request dictionary is shared in both directions: it
 * must hold the stored connection before the panel first paints, because the Paint handler
 * preloads the fields from it, and Save then clears and rebuilds it as the outgoing body.
 * Discovery fills ServerList, picking a server copies its url into SelectedServerURL for Save, and
 * finishing or cancelling is reported through CommonVariables flags.
 */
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
	/// The visible layout sits in panelOPCUAConnector; its first Paint loads edit data and
	/// ResizeUIComponents centres the inner panel1 inside it.
	/// </summary>
	public class CN_OPC_UA : Form
	{
		private TextBox textBoxProjectName = null;
		private RadioButton radiodiscovery;
		private TextBox texthostname;
		private Label lblhost;
		private Label labelport;
		private TextBox textport;
		private RadioButton radiomanual;
		private TextBox texturl;
		private Button buttonsearch;
		private ComboBox comboserver;
		public Panel panelOPCUAConnector;
		private Panel panel1;
		private Panel panel4;
		private Button button1;
		private Panel panel6;
		private Button button2;
		private Button button3;
		private Label labelSelectedConnector;
		private Label labelProjectName;
		private Label labelConnection;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private ComboBox comboBoxSecurityPolicy;
		private Label label1;
		private ComboBox comboBoxMessageSecurity;
		private Label label2;
		private GroupBox groupBox3;
		private Panel panelDiscovery;
		/// <summary>
		/// radioButton1 is the Anonymous choice and radioButton2 the username/password one; they
		/// share groupBox3, so they exclude each other but not the Discovery/Endpoint Url pair in
		/// groupBox1.
		/// </summary>
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private Label label4;
		private Label label3;
		private TextBox textBoxUsername;
		private TextBox textBoxPassword;
		/// <summary>
		/// Toggles whether the password box masks its text.
		/// </summary>
		private CheckBox checkBox1;
		private Panel panel2;
		private GroupBox groupBox4;
		/// <summary>
		/// Maps to the "realtime_alarms" key; the designer checks it by default and edit mode locks
		/// it.
		/// </summary>
		private CheckBox checkBoxRTAP;

		/// <summary>
		/// The same text is both the JSON "name" and the last path segment of the save url, so one
		/// name addresses one stored connection.
		/// </summary>
		public string ProjectName
		{
			get { return textBoxProjectName.Text; }
			set { textBoxProjectName.Text = value; }
		}

		/// <summary>
		/// On entry may carry "OperationType", "name", "discovery" or "url", "auth", "security" and
		/// "realtime_alarms"; on save it is cleared and becomes the body that is posted or put.
		/// </summary>
		public IDictionary<string, object> Request = new Dictionary<string, object>();

		public Dictionary<string, object> opcserver_details = new Dictionary<string, object>();

		/// <summary>
		/// Replaced on each discovery that returns "data"; each entry maps "name" and "url", and
		/// comboserver holds the names in the same order.
		/// </summary>
		List<Dictionary<string, string>> ServerList = new List<Dictionary<string, string>>();

		string SelectedServerURL = "";

		/// <summary>
		/// Save appends "/" + name + "/", so a project named Line1 is saved to TARGETURL +
		/// "connections/Line1/".
		/// </summary>
		public string TargetURL = CommonVariables.TARGETURL + "connections";

		/// <summary>
		/// Discovery posts to this plus "discover-servers/".
		/// </summary>
		public string OpcuaURL = CommonVariables.TARGETURL + "opc-ua/";

		/// <summary>
		/// When false, Save leaves the dialog open after the result message.
		/// </summary>
		public bool CLOSE_AFTER_COMPLETION = true;

		/// <summary>
		/// "NEW" makes Save post; the Paint handler switches it to "UPDATE" whenever Request holds
		/// an "OperationType" key.
		/// </summary>
		public string OperationType = "NEW";

		int indexs = 0;

		/// <summary>
		/// Set on the first Paint so the load logic and its network call run once per form.
		/// </summary>
		bool loaded = false;

		BelmeTor ds = null;

		/// <summary>
		/// Not used by the methods shown; requests go through CommonFunctions.GetHTTPAuthClient().
		/// </summary>
		static readonly HttpClient Client = new HttpClient();

		/// <summary>
		/// The caller passes its main window in d, and the constructor keeps it in ds.
		/// </summary>
		public CN_OPC_UA(BelmeTor d)
		{
			// Must run first, since the icon and every handler use the controls it creates.
			InitializeComponent();

			try
			{
				// An icon file beside the executable is optional; a missing or unreadable file is
				// ignored and the designer icon stays.
				this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
			}
			catch { }

			ds = d;
		}

		public void ResizeUIComponents()
		{
			panelOPCUAConnector.Dock = DockStyle.Fill;
			// Centres panel1 in the docked panel; the 100 px taken off the height moves it up,
			// e.g. 538 high and 507 tall gives y = (438/2) - 253 = -34.
			int x = (panelOPCUAConnector.Width / 2) - (panel1.Width / 2);
			int y = ((panelOPCUAConnector.Height - 100) / 2) - (panel1.Height / 2);

			panel1.Location = new Point(x, y);
		}

		/// <summary>
		/// Syncs the enabled state with whichever radio the designer checked, since CheckedChanged
		/// does not fire for the initial value.
		/// </summary>
		private void OPC_Configuration_Load(System.Object sender, System.EventArgs e)
		{
			if (radiodiscovery.Checked)
			{
				texturl.Enabled = false;
				panelDiscovery.Enabled = true;
			}
			if (radiomanual.Checked)
			{
				texturl.Enabled = true;
				panelDiscovery.Enabled = false;
			}
		}

		/// <summary>
		/// Fires for both check and uncheck, but the paired radio's handler runs too and sets the
		/// final state.
		/// </summary>
		private void radiodiscovery_CheckedChanged(object sender, EventArgs e)
		{
			texturl.Enabled = false;
			panelDiscovery.Enabled = true;
		}

		private void radiomanual_CheckedChanged(object sender, EventArgs e)
		{
			texturl.Enabled = true;
			panelDiscovery.Enabled = false;
		}

		/// <summary>
		/// Posts host and port to discover-servers and lists the returned server names in
		/// comboserver; with an empty host or port it only recolours labels and sends nothing.
		/// </summary>
		private async void buttonsearch_Click(object sender, EventArgs e)
		{
			// Only emptiness is checked, so a space in either box passes and goes to the request.
			if ((texthostname.Text.Length < 1) || (textport.Text.Length < 1))
			{
				// Filled fields are set back to black so a label turned red by an earlier try is
				// cleared.
				if (texthostname.Text.Length < 1)
					lblhost.ForeColor = Color.Red;
				else
					lblhost.ForeColor = Color.Black;

				if (textport.Text.Length < 1)
					labelport.ForeColor = Color.Red;
				else
					labelport.ForeColor = Color.Black;
			}
			else
			{
				// Old entries are dropped before the request, so a failed search leaves the list
				// empty.
				comboserver.Items.Clear();

				try
				{
					HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();

					// With the designer defaults the body is {"ip": "localhost", "port": 62652}.
					Dictionary<string, object> _reqBody = new Dictionary<string, object>();
					_reqBody["ip"] = texthostname.Text;
					// Port must parse as Int32, e.g. "62652"; non-numeric text throws into the catch
					// below.
					_reqBody["port"] = int.Parse(textport.Text);

					var content = JsonConvert.SerializeObject(_reqBody, Formatting.Indented);

					string url = OpcuaURL + "discover-servers/";
					HttpResponseMessage response = await httpClient.PostAsync(url, new StringContent(content, Encoding.UTF8, "application/json"));

					string responseString = await response.Content.ReadAsStringAsync();

					Dictionary<string, object> responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

					// Response body is parsed before the status check, so a non-JSON error body throws
					// here into the catch below, whose message gives no reason.
					if (!response.IsSuccessStatusCode)
					{
						Dictionary<string, object> data = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
						string desc = "";
						if (data.ContainsKey("reason"))
						{
							desc = data["reason"].ToString() + ". ";
						}
						MessageBox.Show(desc + "Please check IP address/hostname and port number", "Cannot find servers", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						// A successful reply without "data" leaves the combo empty and shows no
						// message.
						if (responseStr.ContainsKey("data"))
						{
							string jsonObj = JsonConvert.SerializeObject(responseStr["data"]);
							// Each server entry must have "name" and "url" strings; "url" is read
							// later when one is picked.
							ServerList = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(jsonObj);
							foreach (Dictionary<string, string> server in ServerList)
							{
								comboserver.Items.Add(server["name"]);
							}
						}
					}
				}
				// A port that is not a number, an unreachable service or a reply that is not JSON finds no server.
				catch (Exception)
				{
					MessageBox.Show("Please check IP address/hostname and port number", "Cannot find servers", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void texturl_TextChanged(object sender, EventArgs e)
		{

		}

		private void texthostname_TextChanged(object sender, EventArgs e)
		{

		}

		private void textport_TextChanged(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Checks the fields, builds Request as the JSON body and saves it; a failed check only
		/// recolours labels and leaves isAllowed false, so nothing is sent.
		/// </summary>
		private async void button2_Click(object sender, EventArgs e)
		{
			try
			{
				bool isAllowed = false;

				// Field checks come first; credential checks run only when these pass, so both
				// sets of red labels are never shown together.
				if (
					ProjectName == "" ||
					(
						radiodiscovery.Checked && (
							texthostname.Text == "" ||
							textport.Text == "" ||
							comboserver.SelectedIndex == -1
						)
					) ||
					(radiomanual.Checked && texturl.Text == "")
				)
				{

					if (ProjectName == "")
						labelProjectName.ForeColor = Color.Red;
					else
						labelProjectName.ForeColor = Color.Black;

					if (radiodiscovery.Checked)
					{
						if (texthostname.Text == "")
						{
							lblhost.ForeColor = Color.Red;
						}
						else
						{
							lblhost.ForeColor = Color.Black;
						}

						if (textport.Text == "")
						{
							labelport.ForeColor = Color.Red;
						}
						else
						{
							labelport.ForeColor = Color.Black;
						}

						if (comboserver.SelectedIndex == -1)
						{
							labelConnection.ForeColor = Color.Red;
						}
						else
						{
							labelConnection.ForeColor = Color.Black;
						}
					}

					// The Endpoint Url radio itself is recoloured, since it carries the label text
					// for texturl.
					if (radiomanual.Checked && texturl.Text == "")
					{
						radiomanual.ForeColor = Color.Red;
					}
					else
					{
						radiomanual.ForeColor = Color.Black;
					}
				}
				else
				{

					// With username/password login both fields must be filled; Anonymous needs
					// nothing more.
					if (radioButton2.Checked)
					{
						if (textBoxUsername.Text == "" || textBoxPassword.Text == "")
						{
							if (textBoxUsername.Text == "")
								label3.ForeColor = Color.Red;
							else
								label3.ForeColor = Color.Black;

							if (textBoxPassword.Text == "")
								label4.ForeColor = Color.Red;
							else
								label4.ForeColor = Color.Black;
						}
						else
							isAllowed = true;
					}
					else
					{
						isAllowed = true;
					}
				}

				if(isAllowed)
				{
					// Request also carries the edit-mode input, including "OperationType", so it
					// is cleared before the outgoing body is built.
					Request.Clear();

					Request["name"] = ProjectName;

					if (radiomanual.Checked)
					{
						Request["url"] = texturl.Text;
						if (Request.ContainsKey("discovery")) Request.Remove("discovery");
					}

					if (radiodiscovery.Checked)
					{
						Dictionary<string, object> discoveryInfo = new Dictionary<string, object>();
						// SelectedServerURL is set by comboserver_SelectedIndexChanged or by the
						// edit load; it stays "" if neither has run.
						discoveryInfo["url"] = SelectedServerURL;
						// Stores the display name, which the edit load uses to reselect the same
						// server after a new discovery.
						discoveryInfo["selected_server"] = comboserver.SelectedItem;
						discoveryInfo["ip"] = texthostname.Text;
						// Port text is not checked to be numeric; int.Parse throws on "abc" or
						// values outside Int32, and the catch below shows the message.
						discoveryInfo["port"] = int.Parse(textport.Text);
						Request["discovery"] = discoveryInfo;
						if (Request.ContainsKey("url")) Request.Remove("url");
					}

					// The values are the combo strings, e.g. {"policy": "Basic256Sha256",
					// "msg_security_mode": "SignAndEncrypt"}.
					Dictionary<string, string> securitySettings = new Dictionary<string, string>();
					// Throws if the combo has no selection, for example after the edit load set
					// SelectedIndex to -1 or matched no item; the catch reports it.
					securitySettings["policy"] = comboBoxSecurityPolicy.SelectedItem.ToString();
					securitySettings["msg_security_mode"] = comboBoxMessageSecurity.SelectedItem.ToString();
					Request["security"] = securitySettings;


					// Anonymous sends no "auth" key at all; on edit its absence leaves the
					// Anonymous radio as chosen.
					if (radioButton2.Checked)
					{
						Dictionary<string, string> authSettings = new Dictionary<string, string>();
						authSettings["user_name"] = textBoxUsername.Text;
						authSettings["password"] = textBoxPassword.Text;
						Request["auth"] = authSettings;
					}

					// Always sent, defaulting to false, so the backend never sees the key missing.
					Request["realtime_alarms"] = false;

					if (checkBoxRTAP.Checked)
					{
						Request["realtime_alarms"] = true;
					}
					
					// Identifies this dialog's connections to the backend as OPC UA ones.
					Request["connector_type"] = "opc_ua";

					// The key is always true in the saved body.
					Request["bypass_session"] = true;

					// A manual anonymous save with defaults gives name, url, security None/None,
					// realtime_alarms true, connector_type "opc_ua" and bypass_session true.
					var content = JsonConvert.SerializeObject(Request, Formatting.Indented);

					HttpClient httpAuthClient = CommonFunctions.GetHTTPAuthClient();

					HttpResponseMessage response;

					// Any OperationType other than "NEW" sends a PUT to the same per-name url.
					if (OperationType == "NEW")
						response = await httpAuthClient.PostAsync(TargetURL + "/" + ProjectName + "/", new StringContent(content, Encoding.UTF8, "application/json"));
					else
						response = await httpAuthClient.PutAsync(TargetURL + "/" + ProjectName + "/", new StringContent(content, Encoding.UTF8, "application/json"));

					// The body is read before the status check because the error branch needs its
					// "reason".
					string responseString = await response.Content.ReadAsStringAsync();

					if (response.IsSuccessStatusCode)
					{
						// DisplayMessage is passed keys, not literal text; success uses
						// "Save_Connection" or "Update_Connection" to match the verb used.
						if (OperationType == "NEW") CommonFunctions.DisplayMessage("", "Save_Connection", "Save_Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
						else CommonFunctions.DisplayMessage("", "Update_Connection", "Update_Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);

						// Same flag pair Cancel sets, marking the dialog's work as done and edit
						// mode off.
						CommonVariables.IS_EDIT_MODE_ON = false;
						CommonVariables.ACTION_COMPLETED = true;
					}
					else
					{
						// A non-JSON error body throws here, so the generic catch shows the parser
						// message and the form is not closed.
						Dictionary<string, object> data = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
						string desc = "";
						if (data.ContainsKey("reason"))
						{
							desc = data["reason"].ToString();
						}
						CommonFunctions.DisplayMessage(desc, "Save_Connection", "Save_Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// Blocks the UI thread for 100 ms after the message is dismissed and before
					// the form closes.
					System.Threading.Thread.Sleep(100);
					// The form closes after both success and a failed save when
					// CLOSE_AFTER_COMPLETION is set; the error message has already been shown by
					// then.
					if (CLOSE_AFTER_COMPLETION) this.Close();
				}
			}
			catch (Exception ex)
			{
				// Any exception, from int.Parse, an empty security combo, the network or JSON
				// parsing, ends here; Close is skipped and the user can correct the input and
				// retry.
				MessageBox.Show(ex.Message, Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Gives a fresh random name and clears the security and login choices; shown only when
		/// creating.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			ResetControls();
		}

		/// <summary>
		/// Only sets the shared flags; the form itself is not closed here.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			CommonVariables.IS_EDIT_MODE_ON = false;
			CommonVariables.ACTION_COMPLETED = true;
		}

		/// <summary>
		/// Runs on the panel's first paint only (loaded): in UPDATE mode it fills the fields and
		/// posts a discover-servers request, so later repaints keep the user's edits.
		/// </summary>
		private async void panelOPCUAConnector_Paint(object sender, PaintEventArgs e)
		{
			if (loaded) return;
			loaded = true;
			// Any "OperationType" key switches the save to PUT, even when its value is not
			// "UPDATE" and the form is then reset as for a new connection.
			if (Request.ContainsKey("OperationType"))
			{
				OperationType = "UPDATE";
				if (Request["OperationType"].ToString() == "UPDATE")
				{
					// In update mode "name" must be present, and the discovery branch also needs
					// "ip", "port", "url" and "selected_server"; any missing key throws.
					textBoxProjectName.Text = Request["name"].ToString();
					textBoxProjectName.Enabled = false;

					if (Request.ContainsKey("discovery"))
					{
						// The JSON round trip turns the stored value, whatever object type it
						// arrived as, into a plain dictionary that can be indexed.
						string jobj = JsonConvert.SerializeObject(Request["discovery"]);
						Dictionary<string, object> discoveryInfo = JsonConvert.DeserializeObject<Dictionary<string, object>>(jobj);
						texthostname.Text = discoveryInfo["ip"].ToString();
						// A stored port of 62652 becomes the text "62652", which the later
						// int.Parse reads back.
						textport.Text = discoveryInfo["port"].ToString();

						comboserver.Items.Clear();

						// Repeats the Search request, but without a status check and with errors
						// ignored, so the form still opens when the server is unreachable.
						try
						{
							HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();

							Dictionary<string, object> _reqBody = new Dictionary<string, object>();

							_reqBody["ip"] = texthostname.Text;
							_reqBody["port"] = int.Parse(textport.Text);

							var content = JsonConvert.SerializeObject(_reqBody, Formatting.Indented);

							string url = OpcuaURL + "discover-servers/";
							HttpResponseMessage response = await httpClient.PostAsync(url, new StringContent(content, Encoding.UTF8, "application/json"));

							string responseString = await response.Content.ReadAsStringAsync();

							Dictionary<string, object> responseStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);

							if (responseStr.ContainsKey("data"))
							{
								string jsonObj = JsonConvert.SerializeObject(responseStr["data"]);
								ServerList = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(jsonObj);
								foreach (Dictionary<string, string> server in ServerList)
								{
									comboserver.Items.Add(server["name"]);
								}
							}
						}
						// An unreachable service or a reply that is not JSON leaves the list empty, as when no server is found.
						catch (Exception)
						{
						}
						// The saved server is only reselected if discovery still returns a server
						// by that name; otherwise the combo stays empty and saving fails
						// validation.
						if (comboserver.Items.Contains(discoveryInfo["selected_server"].ToString()))
						{
							comboserver.SelectedItem = discoveryInfo["selected_server"].ToString();
						}

						// Setting Checked fires both radio handlers; the explicit enables below
						// set the same final state.
						radiodiscovery.Checked = true;

						// The saved url is restored even if the server was not found again in
						// discovery.
						SelectedServerURL = discoveryInfo["url"].ToString();

						panelDiscovery.Enabled = true;

						texturl.Enabled = false;
					}
					else
					{
						radiomanual.Checked = true;
						texturl.Text = Request["url"].ToString();
						panelDiscovery.Enabled = false;
						texturl.Enabled = true;
					}

					if (Request.ContainsKey("auth"))
					{
						string jsonObj = JsonConvert.SerializeObject(Request["auth"]);
						Dictionary<string, string> authSettings = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonObj);
						// Checking radioButton2 fires its handler, which also enables panel2.
						radioButton2.Checked = true;
						textBoxUsername.Text = authSettings["user_name"];
						textBoxPassword.Text = authSettings["password"];
						panel2.Enabled = true;
					}
					else
						panel2.Enabled = false;

					if (Request.ContainsKey("security"))
					{
						string jsonObj = JsonConvert.SerializeObject(Request["security"]);
						Dictionary<string, string> securitySettings = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonObj);
						// The stored strings must match the combo items exactly, e.g. "None" or
						// "Sign".
						comboBoxSecurityPolicy.SelectedItem = securitySettings["policy"];
						comboBoxMessageSecurity.SelectedItem = securitySettings["msg_security_mode"];
					}
					else
					{
						comboBoxSecurityPolicy.SelectedIndex = -1;
						comboBoxMessageSecurity.SelectedIndex = -1;
					}

					if (Request.ContainsKey("realtime_alarms"))
					{
						string jsonObj = JsonConvert.SerializeObject(Request["realtime_alarms"]);
						// Serialising the stored value gives "true" or "false", which bool.Parse
						// accepts.
						bool alarmsOptions = bool.Parse(jsonObj);
						if (alarmsOptions)
							checkBoxRTAP.Checked = true;
						else
							checkBoxRTAP.Checked = false;
					}

					// Reset is hidden in edit mode because ResetControls would replace the fixed
					// name with a random one.
					button3.Visible = false;

					// Alarm processing cannot be changed when editing an existing connection.
					checkBoxRTAP.Enabled = false;
				}
				else
				{
					button3.Visible = true;
					ResetControls();
				}
			}
			else
			{
				button3.Visible = true;
				ResetControls();
			}
		}

		/// <summary>
		/// Host, port, url, the discovered server list and the alarm checkbox are left as they are.
		/// </summary>
		private void ResetControls()
		{
			// A new random name with the "OPCUA_CN" prefix each reset, so the name is never empty
			// by default.
			textBoxProjectName.Text = CommonFunctions.GetRandomString("OPCUA_CN");
			panel2.Enabled = false;
			panelDiscovery.Enabled = false;
			// Index 0 is "None" in both security combos.
			comboBoxSecurityPolicy.SelectedIndex = 0;
			comboBoxMessageSecurity.SelectedIndex = 0;
			textBoxUsername.Text = "";
			textBoxPassword.Text = "";
		}
		

		/// <summary>
		/// Every key typed into the name box is first passed to CommonFunctions.RestrictChars with
		/// this event.
		/// </summary>
		private void textBoxProjectName_KeyPress(object sender, KeyPressEventArgs e)
		{
			CommonFunctions.RestrictChars(sender, e);
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			panel2.Enabled = false;
		}

		/// <summary>
		/// panel2 holds the username and password boxes; they are usable only while this radio is
		/// the choice.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			panel2.Enabled = true;
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBox1.Checked)
			{
				textBoxPassword.UseSystemPasswordChar = false;
			}
			else
			{
				textBoxPassword.UseSystemPasswordChar = true;
			}
		}

		/// <summary>
		/// Defaults the code relies on are set here: Endpoint Url, Anonymous and realtime alarms
		/// checked, host "localhost", port "62652", Reset hidden, and "None" as item 0 of both
		/// security combos.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CN_OPC_UA));
			this.textBoxProjectName = new System.Windows.Forms.TextBox();
			this.radiodiscovery = new System.Windows.Forms.RadioButton();
			this.texthostname = new System.Windows.Forms.TextBox();
			this.lblhost = new System.Windows.Forms.Label();
			this.labelport = new System.Windows.Forms.Label();
			this.textport = new System.Windows.Forms.TextBox();
			this.radiomanual = new System.Windows.Forms.RadioButton();
			this.texturl = new System.Windows.Forms.TextBox();
			this.buttonsearch = new System.Windows.Forms.Button();
			this.comboserver = new System.Windows.Forms.ComboBox();
			this.panelOPCUAConnector = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBoxRTAP = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.textBoxUsername = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBoxMessageSecurity = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxSecurityPolicy = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panelDiscovery = new System.Windows.Forms.Panel();
			this.labelConnection = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.panel6 = new System.Windows.Forms.Panel();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.labelSelectedConnector = new System.Windows.Forms.Label();
			this.labelProjectName = new System.Windows.Forms.Label();
			this.panelOPCUAConnector.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelDiscovery.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxProjectName
			// 
			this.textBoxProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxProjectName.Location = new System.Drawing.Point(19, 101);
			this.textBoxProjectName.Name = "textBoxProjectName";
			this.textBoxProjectName.Size = new System.Drawing.Size(266, 25);
			this.textBoxProjectName.TabIndex = 18;
			this.textBoxProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProjectName_KeyPress);
			// 
			// radiodiscovery
			// 
			this.radiodiscovery.AutoSize = true;
			this.radiodiscovery.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiodiscovery.Location = new System.Drawing.Point(15, 77);
			this.radiodiscovery.Name = "radiodiscovery";
			this.radiodiscovery.Size = new System.Drawing.Size(86, 21);
			this.radiodiscovery.TabIndex = 29;
			this.radiodiscovery.Text = "Discovery";
			this.radiodiscovery.UseVisualStyleBackColor = true;
			this.radiodiscovery.CheckedChanged += new System.EventHandler(this.radiodiscovery_CheckedChanged);
			// 
			// texthostname
			// 
			this.texthostname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.texthostname.Location = new System.Drawing.Point(93, 8);
			this.texthostname.Name = "texthostname";
			this.texthostname.Size = new System.Drawing.Size(103, 25);
			this.texthostname.TabIndex = 30;
			this.texthostname.Text = "localhost";
			this.texthostname.TextChanged += new System.EventHandler(this.texthostname_TextChanged);
			this.texthostname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.texthostname_KeyPress);
			// 
			// lblhost
			// 
			this.lblhost.AutoSize = true;
			this.lblhost.Location = new System.Drawing.Point(10, 10);
			this.lblhost.Name = "lblhost";
			this.lblhost.Size = new System.Drawing.Size(74, 17);
			this.lblhost.TabIndex = 31;
			this.lblhost.Text = "Host Name";
			// 
			// labelport
			// 
			this.labelport.AutoSize = true;
			this.labelport.Location = new System.Drawing.Point(10, 45);
			this.labelport.Name = "labelport";
			this.labelport.Size = new System.Drawing.Size(32, 17);
			this.labelport.TabIndex = 33;
			this.labelport.Text = "Port";
			// 
			// textport
			// 
			this.textport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textport.Location = new System.Drawing.Point(93, 43);
			this.textport.Name = "textport";
			this.textport.Size = new System.Drawing.Size(59, 25);
			this.textport.TabIndex = 32;
			this.textport.Text = "62652";
			this.textport.TextChanged += new System.EventHandler(this.textport_TextChanged);
			this.textport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textport_KeyPress);
			// 
			// radiomanual
			// 
			this.radiomanual.AutoSize = true;
			this.radiomanual.Checked = true;
			this.radiomanual.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiomanual.Location = new System.Drawing.Point(15, 21);
			this.radiomanual.Name = "radiomanual";
			this.radiomanual.Size = new System.Drawing.Size(104, 21);
			this.radiomanual.TabIndex = 34;
			this.radiomanual.TabStop = true;
			this.radiomanual.Text = "Endpoint Url";
			this.radiomanual.UseVisualStyleBackColor = true;
			this.radiomanual.CheckedChanged += new System.EventHandler(this.radiomanual_CheckedChanged);
			// 
			// texturl
			// 
			this.texturl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.texturl.Location = new System.Drawing.Point(18, 46);
			this.texturl.Name = "texturl";
			this.texturl.Size = new System.Drawing.Size(266, 25);
			this.texturl.TabIndex = 35;
			this.texturl.TextChanged += new System.EventHandler(this.texturl_TextChanged);
			// 
			// buttonsearch
			// 
			this.buttonsearch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buttonsearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonsearch.Font = new System.Drawing.Font("Ebrima", 11.25F);
			this.buttonsearch.ForeColor = System.Drawing.Color.White;
			this.buttonsearch.Location = new System.Drawing.Point(208, 38);
			this.buttonsearch.Name = "buttonsearch";
			this.buttonsearch.Size = new System.Drawing.Size(64, 30);
			this.buttonsearch.TabIndex = 37;
			this.buttonsearch.Text = "Search";
			this.buttonsearch.UseVisualStyleBackColor = false;
			this.buttonsearch.Click += new System.EventHandler(this.buttonsearch_Click);
			// 
			// comboserver
			// 
			this.comboserver.FormattingEnabled = true;
			this.comboserver.Location = new System.Drawing.Point(93, 79);
			this.comboserver.Name = "comboserver";
			this.comboserver.Size = new System.Drawing.Size(182, 25);
			this.comboserver.TabIndex = 38;
			this.comboserver.SelectedIndexChanged += new System.EventHandler(this.comboserver_SelectedIndexChanged);
			// 
			// panelOPCUAConnector
			// 
			this.panelOPCUAConnector.Controls.Add(this.panel1);
			this.panelOPCUAConnector.Location = new System.Drawing.Point(2, 44);
			this.panelOPCUAConnector.Name = "panelOPCUAConnector";
			this.panelOPCUAConnector.Size = new System.Drawing.Size(788, 538);
			this.panelOPCUAConnector.TabIndex = 52;
			this.panelOPCUAConnector.Paint += new System.Windows.Forms.PaintEventHandler(this.panelOPCUAConnector_Paint);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.groupBox4);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.labelSelectedConnector);
			this.panel1.Controls.Add(this.labelProjectName);
			this.panel1.Controls.Add(this.textBoxProjectName);
			this.panel1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel1.Location = new System.Drawing.Point(61, 14);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(654, 507);
			this.panel1.TabIndex = 50;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.checkBoxRTAP);
			this.groupBox4.Location = new System.Drawing.Point(19, 367);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(298, 56);
			this.groupBox4.TabIndex = 54;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Alarm Settings";
			// 
			// checkBoxRTAP
			// 
			this.checkBoxRTAP.AutoSize = true;
			this.checkBoxRTAP.Checked = true;
			this.checkBoxRTAP.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxRTAP.Location = new System.Drawing.Point(12, 24);
			this.checkBoxRTAP.Name = "checkBoxRTAP";
			this.checkBoxRTAP.Size = new System.Drawing.Size(182, 21);
			this.checkBoxRTAP.TabIndex = 77;
			this.checkBoxRTAP.Text = "Realtime Alarm Processing";
			this.checkBoxRTAP.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.panel2);
			this.groupBox3.Controls.Add(this.radioButton1);
			this.groupBox3.Controls.Add(this.radioButton2);
			this.groupBox3.Location = new System.Drawing.Point(334, 266);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(298, 157);
			this.groupBox3.TabIndex = 54;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Authentication Settings";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.checkBox1);
			this.panel2.Controls.Add(this.textBoxUsername);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.textBoxPassword);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Location = new System.Drawing.Point(27, 57);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(260, 87);
			this.panel2.TabIndex = 55;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(94, 65);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(119, 21);
			this.checkBox1.TabIndex = 56;
			this.checkBox1.Text = "Show password";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// textBoxUsername
			// 
			this.textBoxUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxUsername.Location = new System.Drawing.Point(94, 4);
			this.textBoxUsername.Name = "textBoxUsername";
			this.textBoxUsername.Size = new System.Drawing.Size(161, 25);
			this.textBoxUsername.TabIndex = 50;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 17);
			this.label3.TabIndex = 4;
			this.label3.Text = "Username";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxPassword.Location = new System.Drawing.Point(94, 37);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(161, 25);
			this.textBoxPassword.TabIndex = 55;
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 17);
			this.label4.TabIndex = 52;
			this.label4.Text = "Password";
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButton1.Location = new System.Drawing.Point(12, 26);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(94, 21);
			this.radioButton1.TabIndex = 51;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Anonymous";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButton2.Location = new System.Drawing.Point(12, 78);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(14, 13);
			this.radioButton2.TabIndex = 50;
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.comboBoxMessageSecurity);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.comboBoxSecurityPolicy);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(334, 145);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(298, 113);
			this.groupBox2.TabIndex = 53;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Security Settings";
			// 
			// comboBoxMessageSecurity
			// 
			this.comboBoxMessageSecurity.FormattingEnabled = true;
			this.comboBoxMessageSecurity.Items.AddRange(new object[] {
			"None",
			"Sign",
			"SignAndEncrypt"});
			this.comboBoxMessageSecurity.Location = new System.Drawing.Point(121, 67);
			this.comboBoxMessageSecurity.Name = "comboBoxMessageSecurity";
			this.comboBoxMessageSecurity.Size = new System.Drawing.Size(161, 25);
			this.comboBoxMessageSecurity.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(9, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 39);
			this.label2.TabIndex = 2;
			this.label2.Text = "Message Security Mode";
			// 
			// comboBoxSecurityPolicy
			// 
			this.comboBoxSecurityPolicy.FormattingEnabled = true;
			this.comboBoxSecurityPolicy.Items.AddRange(new object[] {
			"None",
			"Basic128Rsa15",
			"Basic256",
			"Basic256Sha256"});
			this.comboBoxSecurityPolicy.Location = new System.Drawing.Point(121, 27);
			this.comboBoxSecurityPolicy.Name = "comboBoxSecurityPolicy";
			this.comboBoxSecurityPolicy.Size = new System.Drawing.Size(161, 25);
			this.comboBoxSecurityPolicy.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Security Policy";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panelDiscovery);
			this.groupBox1.Controls.Add(this.radiomanual);
			this.groupBox1.Controls.Add(this.radiodiscovery);
			this.groupBox1.Controls.Add(this.texturl);
			this.groupBox1.Location = new System.Drawing.Point(19, 145);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(298, 216);
			this.groupBox1.TabIndex = 52;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Server Information";
			// 
			// panelDiscovery
			// 
			this.panelDiscovery.Controls.Add(this.lblhost);
			this.panelDiscovery.Controls.Add(this.comboserver);
			this.panelDiscovery.Controls.Add(this.texthostname);
			this.panelDiscovery.Controls.Add(this.textport);
			this.panelDiscovery.Controls.Add(this.labelport);
			this.panelDiscovery.Controls.Add(this.buttonsearch);
			this.panelDiscovery.Controls.Add(this.labelConnection);
			this.panelDiscovery.Location = new System.Drawing.Point(12, 100);
			this.panelDiscovery.Name = "panelDiscovery";
			this.panelDiscovery.Size = new System.Drawing.Size(280, 106);
			this.panelDiscovery.TabIndex = 49;
			// 
			// labelConnection
			// 
			this.labelConnection.AutoSize = true;
			this.labelConnection.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelConnection.Location = new System.Drawing.Point(10, 82);
			this.labelConnection.Name = "labelConnection";
			this.labelConnection.Size = new System.Drawing.Size(45, 17);
			this.labelConnection.TabIndex = 48;
			this.labelConnection.Text = "Server";
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel4.Controls.Add(this.button1);
			this.panel4.Controls.Add(this.panel6);
			this.panel4.Controls.Add(this.button3);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 445);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(652, 60);
			this.panel4.TabIndex = 51;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.White;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Font = new System.Drawing.Font("Ebrima", 12F);
			this.button1.ForeColor = System.Drawing.Color.Black;
			this.button1.Location = new System.Drawing.Point(19, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 35);
			this.button1.TabIndex = 36;
			this.button1.Text = "Cancel";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel6.Controls.Add(this.button2);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel6.Location = new System.Drawing.Point(514, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(138, 60);
			this.panel6.TabIndex = 2;
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.White;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Font = new System.Drawing.Font("Ebrima", 12F);
			this.button2.ForeColor = System.Drawing.Color.Black;
			this.button2.Location = new System.Drawing.Point(17, 12);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(100, 35);
			this.button2.TabIndex = 34;
			this.button2.Text = "Save";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.White;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button3.Font = new System.Drawing.Font("Ebrima", 12F);
			this.button3.ForeColor = System.Drawing.Color.Black;
			this.button3.Location = new System.Drawing.Point(136, 12);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(100, 35);
			this.button3.TabIndex = 35;
			this.button3.Text = "Reset";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Visible = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// labelSelectedConnector
			// 
			this.labelSelectedConnector.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelSelectedConnector.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSelectedConnector.Font = new System.Drawing.Font("Ebrima", 12F);
			this.labelSelectedConnector.ForeColor = System.Drawing.Color.Black;
			this.labelSelectedConnector.Location = new System.Drawing.Point(0, 0);
			this.labelSelectedConnector.Name = "labelSelectedConnector";
			this.labelSelectedConnector.Size = new System.Drawing.Size(652, 50);
			this.labelSelectedConnector.TabIndex = 0;
			this.labelSelectedConnector.Text = "OPC UA Connection Configurations";
			this.labelSelectedConnector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelProjectName
			// 
			this.labelProjectName.AutoSize = true;
			this.labelProjectName.Font = new System.Drawing.Font("Ebrima", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelProjectName.Location = new System.Drawing.Point(16, 79);
			this.labelProjectName.Name = "labelProjectName";
			this.labelProjectName.Size = new System.Drawing.Size(87, 17);
			this.labelProjectName.TabIndex = 37;
			this.labelProjectName.Text = "Project Name";
			// 
			// CN_OPC_UA
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(888, 640);
			this.Controls.Add(this.panelOPCUAConnector);
			this.Font = new System.Drawing.Font("Ebrima", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "CN_OPC_UA";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "OPCUA Configuration";
			this.Load += new System.EventHandler(this.OPC_Configuration_Load);
			this.panelOPCUAConnector.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panelDiscovery.ResumeLayout(false);
			this.panelDiscovery.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Disposes the designer components container when present, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Equals compares the stored name string with the selected item, which is one of those
		/// same strings; if nothing matches, the previous url is kept.
		/// </summary>
		private void comboserver_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboserver.SelectedIndex > -1)
			{
				
				foreach (Dictionary<string, string> d in ServerList)
				{
					// Matches by display name against ServerList; if two discovered servers share
					// a name, the first one's url wins.
					if (d["name"].Equals(comboserver.SelectedItem))
					{
						SelectedServerURL = d["url"];
						break;
					}
				}
			}
		}

		/// <summary>
		/// Fires on key presses only; text pasted or set in code does not clear the server list.
		/// </summary>
		private void texthostname_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Typing in host or port drops the discovered list and selection, so a stale server
			// url from another host cannot be saved with the new address.
			comboserver.SelectedIndex = -1;
			comboserver.Items.Clear();
		}

		/// <summary>
		/// Same clearing as for the host box, so a port change also needs a new Search.
		/// </summary>
		private void textport_KeyPress(object sender, KeyPressEventArgs e)
		{
			comboserver.SelectedIndex = -1;
			comboserver.Items.Clear();
		}
	}
}
