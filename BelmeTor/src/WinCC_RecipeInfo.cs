/*
 * The form edits named recipe entries, each a name plus a list of numbers typed as comma-separated
 * text. On load it fills RecipeDict and the combo box from the "recipe_parameters" entry of
 * WinccRecipeRequest. The ADD and EDIT buttons build a dictionary with "name", "id" and "old_name"
 * keys and store it in RecipeDict under its name, while RESET removes the entry named in the combo
 * box once the user confirms. On closing, every value of RecipeDict is copied into recipe_list and
 * handed to the connector. old_name tracks the entry last selected or saved, which lets EDIT tell
 * a rename from an update.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class WinCC_RecipeInfo : Form
    {
        public string OperationType = "";
        public int tagindex = 0;
        public static string TargetURL;

        /// <summary>
        /// Read only in Tags_Load, so the caller must fill it before the form is shown.
        /// </summary>
        public Dictionary<string, dynamic> WinccRecipeRequest = new Dictionary<string, dynamic>();
        /// <summary>
        /// Keyed by recipe name, and the key always matches the stored dictionary's "name" value;
        /// "id" holds the numbers.
        /// </summary>
        public Dictionary<string, dynamic> RecipeDict = new Dictionary<string, dynamic>();
        /// <summary>
        /// Filled only in FormClosing, which appends to it without clearing it first.
        /// </summary>
        public List<Dictionary<string, dynamic>> recipe_list = new List<Dictionary<string, dynamic>>();
        /// <summary>
        /// Set by selection, ADD and EDIT, and cleared by RESET.
        /// </summary>
        public string old_name;
        /// <summary>
        /// Receives the recipe list when the form closes.
        /// </summary>
        private WinccConnector_ElleTec wincc = null;


        public WinCC_RecipeInfo(WinccConnector_ElleTec win)
        {
            InitializeComponent();
            try
            {
                // If the icon file is missing or unreadable, the error is swallowed and the icon
                // set by InitializeComponent stays.
                this.Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
            wincc = win;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields are required; each empty field's label turns red, the other turns
                // black, and nothing is stored.
                if (this.textBoxValues.Text == "" || this.comboBoxecipCollectionName.Text == "")
                {
                    if (this.textBoxValues.Text == "")
                        this.labelTagValue.ForeColor = Color.Red;
                    else
                        this.labelTagValue.ForeColor = Color.Black;

                    if (this.comboBoxecipCollectionName.Text == "")
                        this.labelRecipeCollectionName.ForeColor = Color.Red;
                    else
                        this.labelRecipeCollectionName.ForeColor = Color.Black;
                }
                else
                {
                    Dictionary<string, dynamic> dict = new Dictionary<string, dynamic>();
                    dict["name"] = comboBoxecipCollectionName.Text;
                    // For example "1.5,2, 3" becomes 1.5, 2 and 3, because double.Parse accepts
                    // surrounding spaces, while an empty piece as in "1,,2" throws and the catch
                    // below shows the message with nothing stored.
                    string[] txt = textBoxValues.Text.ToString().Split(',');
                    List<double> list = new List<double>();
                    foreach (string s in txt)
                        list.Add(double.Parse(s));
                    dict["id"] = list;
                    // ADD records the new name itself as old_name, and an entry that already has
                    // this name is replaced.
                    dict["old_name"] = old_name = dict["name"].ToString();
                    this.RecipeDict[comboBoxecipCollectionName.Text] = dict;
                    // Adds the name to the combo box only once.
                    if (!this.comboBoxecipCollectionName.Items.Contains(comboBoxecipCollectionName.Text))
                        this.comboBoxecipCollectionName.Items.Add(comboBoxecipCollectionName.Text);
                    MessageBox.Show("Wincc recipe details details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Tags_Load(object sender, EventArgs e)
        {
            try
            {
                // The value may be JSON text or an in-memory list: the first attempt parses its
                // text form, and if that throws, the catch casts it directly; if both fail, the
                // outer catch reports the error.
                if (WinccRecipeRequest.ContainsKey("recipe_parameters"))
                {
                    try
                    {
                        var temp_result = JsonConvert.DeserializeObject<List<Dictionary<string, dynamic>>>(WinccRecipeRequest["recipe_parameters"].ToString());
                        foreach (var dict in temp_result)
                        {
                            // A repeated name replaces the earlier dictionary entry, but the combo
                            // box still gets the name again.
                            this.RecipeDict[dict["name"].ToString()] = dict;
                            this.comboBoxecipCollectionName.Items.Add(dict["name"].ToString());
                        }
                    }
                    catch
                    {
                        var temp_result = (List<Dictionary<string, dynamic>>)WinccRecipeRequest["recipe_parameters"];
                        foreach (var dict in temp_result)
                        {
                            this.RecipeDict[dict["name"].ToString()] = dict;
                            this.comboBoxecipCollectionName.Items.Add(dict["name"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Removing a name that is not present changes neither RecipeDict nor the combo items.
            DialogResult dialogResult = MessageBox.Show("Do you really wants to delete recipe information ", "Status", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dialogResult == DialogResult.Yes)
            {
                this.RecipeDict.Remove(comboBoxecipCollectionName.Text);
                this.comboBoxecipCollectionName.Items.Remove(comboBoxecipCollectionName.Text);
                this.comboBoxecipCollectionName.Text = "";
                this.textBoxValues.Text = "";
                this.old_name = "";
            }
        }

        private void WinCC_RecipeInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Entries are added in RecipeDict's enumeration order.
                foreach (var item in this.RecipeDict.Values)
                {
                    this.recipe_list.Add(item);
                }

                wincc.SQLDBRequest["recipe_parameters"] = this.recipe_list;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxecipCollectionName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only names present in RecipeDict load values and reveal the EDIT button.
                if (comboBoxecipCollectionName.SelectedItem != null && this.RecipeDict.ContainsKey(comboBoxecipCollectionName.SelectedItem.ToString()))
                {
                    button1.Visible = true;
                    var dict = (Dictionary<string, dynamic>)this.RecipeDict[comboBoxecipCollectionName.SelectedItem.ToString()];
                    old_name = dict["name"].ToString();
                    try
                    {
                        // Loaded entries yield JSON array text that parses back to strings. An
                        // entry saved by ADD or EDIT holds a List<double>, whose text form does
                        // not parse, so the catch joins the doubles instead, turning 1.5 and 2
                        // into "1.5,2".
                        this.textBoxValues.Text = string.Join(",", JsonConvert.DeserializeObject<List<string>>(dict["id"].ToString()));
                    }
                    catch
                    {
                        List<string> s = new List<string>();
                        foreach (double a in dict["id"])
                            s.Add(a.ToString());
                        this.textBoxValues.Text = string.Join(",", s);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates and parses like ADD. When the combo text differs from old_name, the entry
        /// under old_name is removed first, so a rename moves the entry: with old_name "A" and text
        /// "B", "A" is dropped, "B" is stored with old_name "A", and old_name then becomes "B".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.textBoxValues.Text == "" || this.comboBoxecipCollectionName.Text == "")
                {
                    if (this.textBoxValues.Text == "")
                        this.labelTagValue.ForeColor = Color.Red;
                    else
                        this.labelTagValue.ForeColor = Color.Black;

                    if (this.comboBoxecipCollectionName.Text == "")
                        this.labelRecipeCollectionName.ForeColor = Color.Red;
                    else
                        this.labelRecipeCollectionName.ForeColor = Color.Black;
                }
                else
                {
                    Dictionary<string, dynamic> dict = new Dictionary<string, dynamic>();
                    dict["name"] = comboBoxecipCollectionName.Text;
                    string[] txt = textBoxValues.Text.ToString().Split(',');
                    List<double> list = new List<double>();
                    foreach (string s in txt)
                        list.Add(double.Parse(s));
                    dict["id"] = list;
                    if(old_name!=dict["name"].ToString())
                    {
                        this.RecipeDict.Remove(old_name);
                        this.comboBoxecipCollectionName.Items.Remove(old_name);                        
                    }
                    dict["old_name"] = old_name;
                    string new_name = dict["name"].ToString();
                    this.RecipeDict[new_name] = dict;
                    if (!this.comboBoxecipCollectionName.Items.Contains(new_name))
                        this.comboBoxecipCollectionName.Items.Add(new_name);
                    MessageBox.Show("Wincc recipe details details saved!", "Status", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    old_name = dict["name"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
