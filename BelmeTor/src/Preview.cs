/*
 * Builds a read-only preview of a data source configuration held in the shared
 * CommonVariables.GlobalDictionary and shows it as generated HTML in two embedded browsers plus a
 * tag list. RenderPreview is the entry point. It clears the list and lets AddSummaryInfo rebuild
 * the summary HTML, fill the list and load the left browser. It then either chains
 * AddAnalyticsConfigPreview, AddAdvAnalyticsConfig, AddNamespaceConfigPreview and
 * AddWritebackConfigPreview into one document, or writes a page showing only NA, and loads the
 * result into the right browser. The two HTML strings are instance fields built up by appending,
 * and FormatConditions finishes sentences the section methods start. Required keys are read by
 * direct indexing, so a missing one throws and stops the render.
 */
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace BelmeTor
{
    /// <summary>
    /// A fixed-size form: its minimum and maximum size are both 900 by 700, so the window cannot be
    /// resized by the user. All its controls are created in InitializeComponent, and the preview
    /// content is filled in later by RenderPreview.
    /// </summary>
    public class Preview : Form
    {
        private Dictionary<string, object> metadata_request = new Dictionary<string, object>();
        /// <summary>
        /// Holds the HTML for webBrowserPreview1. AddAnalyticsConfigPreview and the NA branch of
        /// RenderPreview replace it outright, and every other writer only appends. The appending
        /// methods therefore depend on one of those two running first in the same render.
        /// </summary>
        private string WebPreviewText1 = "";
        /// <summary>
        /// Holds the HTML for webBrowserPreview2. AddSummaryInfo replaces it at the start of every
        /// call, so nothing from an earlier render carries over into the summary pane.
        /// </summary>
        string WebPreviewText2 = "";
        #region Uri Resource
        /// <summary>
        /// This one HttpClient is static, so every Preview instance shares it instead of opening
        /// new connections each time.
        /// </summary>
        private static readonly HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();
        /// <summary>
        /// The target address is fixed once, when the type is initialized, from TARGETURL plus
        /// "metadata/". Changing TARGETURL later does not change it.
        /// </summary>
        public static string TargetURL = CommonVariables.TARGETURL + "metadata/";
        #endregion Uri Resource
        /// <summary>
        /// Container that owns serialPort1. Dispose releases it, and with it everything registered
        /// in it.
        /// </summary>
        private IContainer components = null;

        private SerialPort serialPort1;
        /// <summary>
        /// Bottom strip, 57 pixels tall, docked under panelPreview and holding buttonSave.
        /// </summary>
        private Panel panel9;
        /// <summary>
        /// Public so other code can reach it. ResizeUIComponents sizes panel2 against it, and
        /// buttonEditConnector_Click reads its Parent's Tag and then hides it.
        /// </summary>
        public Panel panelPreview;
        private Button buttonSave;
        /// <summary>
        /// Scrollable body under the title strip. It holds the left column (panel3) and the right
        /// pane (panel4), and ResizeUIComponents moves and resizes it.
        /// </summary>
        private Panel panel2;
        private Panel panel4;
        private Panel panel8;
        private Panel panel3;
        private Panel panel6;
        /// <summary>
        /// Details view with Name and Type columns. AddSummaryInfo adds one row per configured tag,
        /// and RenderPreview clears the list first so rows do not pile up across renders.
        /// </summary>
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel panel7;
        private Panel panel5;
        private Label label2;
        private Panel panel1;
        /// <summary>
        /// Summary pane under the Basic Configuration header in the left column. AddSummaryInfo
        /// sets its DocumentText at the end of each call.
        /// </summary>
        private WebBrowser webBrowserPreview2;
        private Panel panel10;
        /// <summary>
        /// Starts hidden, so its Click handler can only run once Visible has been set to true.
        /// </summary>
        private Button buttonEditConnector;
        private Label label1;
        private Panel panel11;
        /// <summary>
        /// Advanced configuration pane filling the right side. RenderPreview sets its DocumentText
        /// from WebPreviewText1.
        /// </summary>
        private WebBrowser webBrowserPreview1;
        private Panel panel12;
        private Label label3;
        private Label label4;
        private Panel panel15;
        private Panel panel14;
        private Panel panel13;
        private Panel panel16;
        private Button button1;
        private Button button2;

        /// <summary>
        /// Only builds the controls. Both browsers stay blank and the tag list stays empty until
        /// RenderPreview is called.
        /// </summary>
        public Preview()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Resizes the layout for the configuration panel
        /// </summary>
        public void ResizeUIComponents()
        {
            // This centres panel2 horizontally inside panelPreview. At the designer sizes, 884
            // wide for both, X = 442 - 442 = 0 and the width stays 884.
            int dataSourceFormX = (panelPreview.Width / 2) - (panel2.Width / 2);
            int dataSourceFormY = (panelPreview.Height / 2) - (panel2.Height / 2);
            // The top is pinned at 30 pixels. Only the horizontal position comes from the centring
            // sum above.
            panel2.Location = new Point(dataSourceFormX, 30);
            // Equal margins on both sides keep the width equal to panel2's own width, give or take
            // one from integer division. With a 900-wide panelPreview and an 884-wide panel2, X is
            // 450 - 442 = 8 and the width is 900 - 16 = 884. With 901, X is still 8 and the width
            // becomes 885.
            int dataSourceFormWidth = panelPreview.Width - (dataSourceFormX * 2);
            // The height leaves room for the top offset and the margins. For example, 604 - 50 -
            // 30 - 30 = 494. The top position is fixed at 30, not centred.
            int dataSourceFormHeight = (panelPreview.Height - 50 - 30 - 30);
            // Width and height are applied together. The new height ignores panel2's current
            // height and depends only on panelPreview's height.
            panel2.Size = new Size(dataSourceFormWidth, dataSourceFormHeight);
        }

        /// <summary>
        /// Changes no control on this form. Its only effect is through the two static flags, which
        /// other code reads.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // This marks the current action as finished and leaves edit mode through shared static
            // flags, which other forms can read.
            CommonVariables.ACTION_COMPLETED = true;
            CommonVariables.IS_EDIT_MODE_ON = false;
        }

        #region Preview Functionality
        /// <summary>
        /// Appends the closing text of a sentence the caller has already opened with "&lt;div
        /// class='line'&gt;&lt;p&gt;... if", then one numbered line per condition. Callers must
        /// open that paragraph first, or the markup nests wrongly.
        /// </summary>
        private void FormatConditions(Dictionary<string, object> condition_info, string padding = "25")
        {
            // Only the exact, case-sensitive value "and" gives "all". Any other value, including
            // "AND" or "or", is shown as "either".
            if (condition_info["logical_operator"].ToString().Equals("and"))
            {
                // The appended text closes the <p> and <div> that the caller opened, so each
                // numbered condition below starts as its own flex line.
                WebPreviewText1 = WebPreviewText1 + @"<span style='color:red;'>all</span> these conditions are satisfied.</p>
                                </div>";
            }
            else
            {
                // Same closing markup as the "and" branch. Only the highlighted word and the
                // sentence ending differ.
                WebPreviewText1 = WebPreviewText1 + @"<span style='color:red;'>either</span> of these conditions is satisfied.</p>
                                </div>";
            }
            //Add conditions
            string serializedConditions = JsonConvert.SerializeObject(condition_info["conditions"]);
            // Serializing and then deserializing turns whatever object sits under "conditions"
            // into a typed list of dictionaries. An entry that is not a JSON object makes this
            // throw.
            List<Dictionary<string, object>> condition_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(serializedConditions);
            int counter_condition = 0;
            // Each condition becomes one line indented by padding pixels. For example, column
            // "temp", operator "greater than" and values ["10"], with the default padding, render
            // as "1. temp is greater than 10." indented 25px. The gap before the value comes from
            // the span's CSS padding.
            foreach (Dictionary<string, object> condition in condition_list)
            {
                // Numbering starts at 1, so the first condition shows as "1.".
                counter_condition = counter_condition + 1;
                // serializedConditions is reused for the per-condition values. The outer list has
                // already been deserialized, so overwriting it does not affect the loop.
                serializedConditions = JsonConvert.SerializeObject(condition["values"]);
                // Every condition must have a "values" array. The values are joined with ", ", so
                // ["10","20"] is shown as "10, 20".
                List<string> getValues = JsonConvert.DeserializeObject<List<string>>(serializedConditions);
                // An empty values array joins to an empty string, which leaves only the trailing
                // period inside the blue span.
                string concatValues = string.Join(", ", getValues);
                // The keys "column" and "operator" must be present in every condition. A missing
                // key throws KeyNotFoundException and aborts the whole preview.
                WebPreviewText1 = WebPreviewText1 + string.Format(@"<div class='line'>
                                  <p style='padding-left: {0}px;'>{1}. <span style='color:rgb(4, 139, 4);'>
                                        {2}</span> 
                                        is {3}<span style='color:blue;'>{4}.</span></p>
                                </div>", padding, counter_condition, condition["column"].ToString(),
                                         condition["operator"].ToString(), concatValues);
            }
        }

        /// <summary>
        /// Adds the analytics configurations to preview
        /// </summary>
        private void AddAnalyticsConfigPreview()
        {
            //Add Analytics Configuration
            WebPreviewText1 = @"<!DOCTYPE html>
                                <html lang='en'>
                                <head>
                                  <meta charset='UTF-8'>
                                  <meta name='viewport' content='width=device-width, initial-scale=1.0'>
                                  <title>Rectangular Box</title>
                                  <style>
                                    .main {
                                    font-family: Ebrima;
                                    margin: 5px;
                                  } 
                                  .header {
                                    font-weight: bold;
                                    font-size: larger;
                                    margin-bottom: 5px;
                                    margin-top: 5px;
                                  } 
                                  .line {
                                    display: flex;
                                    align-items: center;
                                    margin-bottom: 5px;   
                                  } 
                                  .boldline {
                                    display: flex;
                                    align-items: center;
                                    margin-bottom: 5px;   
                                    font-weight: bold;
                                  } 
                                  .line p {
                                    margin: 0;
                                    padding-left: 20px;
                                  } 
                                  .line p span {
                                    padding-left: 5px;
                                  } 
                                  </style>
                                </head>
                                <body>
                                  <div class='main'>
                                <div class='header'>
                                  <span>Interval Configuration:</span>
                                </div>";
            // WebPreviewText1 was assigned just above, not appended to, so this call discards any
            // document left from an earlier render. It must be the first section method in a
            // render.
            string analyticsJson, serializedAnalyticsConfig;
            // GlobalDictionary must contain "analytics". Indexing it directly throws when the key
            // is absent.
            analyticsJson = JsonConvert.SerializeObject(CommonVariables.GlobalDictionary["analytics"]);
            // The JSON round trip converts the stored object, whatever its runtime type, into a
            // plain string-keyed dictionary.
            var analyticsConfigDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(analyticsJson);
            // Without "interval_config", the interval, logging-condition and start-condition lines
            // are all left out, and the method goes straight on to the polling check.
            if (analyticsConfigDict.ContainsKey("interval_config"))
            {
                serializedAnalyticsConfig = JsonConvert.SerializeObject(analyticsConfigDict["interval_config"]);
                // Each nested section repeats the serialize-then-deserialize step, so ContainsKey
                // and indexing work on a plain string-keyed dictionary.
                var configIntervalDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(serializedAnalyticsConfig);
                // A dynamic interval column and a fixed interval can both be present. Each one
                // then renders its own line.
                if (configIntervalDict.ContainsKey("dynamic_interval_column"))
                {
                    // The column name is inserted through string.Format, which uses the stored
                    // value's text form.
                    WebPreviewText1 = WebPreviewText1 + string.Format(@"<div class='line'>
                                 <p style='padding-left: 15px;'><span>Data will be logged at interval depending on value of </span><span style='color:blue;'>{0}</span> </p>
                                </div>", configIntervalDict["dynamic_interval_column"]);
                }
                // Whether the interval line appears depends on "interval_type" alone. The
                // connector type then decides whether "interval_value" is needed as well.
                if (configIntervalDict.ContainsKey("interval_type"))
                {
                    // For "mongodb-mqtt", compared case-insensitively, the fixed sentence replaces
                    // the interval, so "interval_value" is not read.
                    if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("mongodb-mqtt"))
                    {
                        WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                 <p style='padding-left: 15px;'><span>Data will be logged with the interval configurations of the source collections</span> </p>
                                </div>";
                    }
                    else
                    {
                        // When "interval_type" is present, "interval_value" must be present too. A
                        // value of 5 and a type of "seconds" render as "5 seconds".
                        WebPreviewText1 = WebPreviewText1 + string.Format(@"<div class='line'>
                                 <p style='padding-left: 15px;'><span>Data will be logged at interval of</span><span style='color:blue;'>{0} 
                                        {1}</span> </p>
                                </div>", configIntervalDict["interval_value"], configIntervalDict["interval_type"]);
                    }
                }
                // This opens the paragraph that FormatConditions finishes.
                if (configIntervalDict.ContainsKey("condition_info"))
                {
                    WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p>Data will be logged in table if";
                    serializedAnalyticsConfig = JsonConvert.SerializeObject(configIntervalDict["condition_info"]);
                    var condition_info = JsonConvert.DeserializeObject<Dictionary<string, object>>(serializedAnalyticsConfig);
                    // Uses the default 25px indent for these top-level conditions.
                    FormatConditions(condition_info);
                }
                // Start conditions are rendered after the logging conditions and are worded as an
                // addition to them.
                if (configIntervalDict.ContainsKey("start_condition_info"))
                {
                    // Opens a second paragraph with its own wording. FormatConditions closes it
                    // the same way as the logging conditions.
                    WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p>Additionally, Data logging will be started if";
                    serializedAnalyticsConfig = JsonConvert.SerializeObject(configIntervalDict["start_condition_info"]);
                    var condition_info = JsonConvert.DeserializeObject<Dictionary<string, object>>(serializedAnalyticsConfig);
                    FormatConditions(condition_info);
                }
            }
            // The polling interval config is checked separately from "interval_config", so both
            // sections can appear one after the other.
            if (analyticsConfigDict.ContainsKey("polling_interval_config"))
            {
                // Same round trip as for interval_config, into a separate local of the same name
                // that is scoped to this block.
                serializedAnalyticsConfig = JsonConvert.SerializeObject(analyticsConfigDict["polling_interval_config"]);
                var configIntervalDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(serializedAnalyticsConfig);
                // Unlike the interval_config branch, there is no mongodb-mqtt check here, so
                // "interval_value" is read whenever "interval_type" is present.
                if (configIntervalDict.ContainsKey("interval_type"))
                {
                    WebPreviewText1 = WebPreviewText1 + string.Format(@"<div class='line'>
                                 <p style='padding-left: 15px;'><span>Data will be logged at interval of</span><span style='color:blue;'>{0} 
                                        {1}</span> </p>
                                </div>", configIntervalDict["interval_value"], configIntervalDict["interval_type"]);
                }
                // Only logging conditions are handled for the polling section. A
                // "start_condition_info" key in this section is not rendered.
                if (configIntervalDict.ContainsKey("condition_info"))
                {
                    WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p>Data will be logged in table if";
                    serializedAnalyticsConfig = JsonConvert.SerializeObject(configIntervalDict["condition_info"]);
                    var condition_info = JsonConvert.DeserializeObject<Dictionary<string, object>>(serializedAnalyticsConfig);
                    FormatConditions(condition_info);
                }
            }
        }

        /// <summary>
        /// Appends the Advanced Analytics section. A header is always written, followed by either a
        /// numbered list built from "config_data" or a single Not Configured line. The analytics
        /// entry must exist even when "config_data" does not, because it is indexed before the
        /// check.
        /// </summary>
        private void AddAdvAnalyticsConfig()
        {
            //Add Advanced Analytics Configuration
            string analyticsJson, serializedAnalyticsConfig;
            // The analytics entry is read again here. This method only appends, so it must run
            // after AddAnalyticsConfigPreview.
            analyticsJson = JsonConvert.SerializeObject(CommonVariables.GlobalDictionary["analytics"]);
            var analyticsConfigDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(analyticsJson);

            WebPreviewText1 = WebPreviewText1 + @"<div class='header'>
                                  <span>Advanced Analytics Configuration:</span>
                                </div>";

            //if conditions exist in the config data           
            if (analyticsConfigDict.ContainsKey("config_data"))
            {
                serializedAnalyticsConfig = JsonConvert.SerializeObject(analyticsConfigDict["config_data"]);
                // "config_data" must be a JSON object, and its "logical_operator" and "configs"
                // keys are both read unconditionally below.
                var configDataDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(serializedAnalyticsConfig);
                // Opens the sentence whose ending, all or either, depends on "logical_operator".
                WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p>Data logging is dependent on";
                // Only the exact value "and" gives "all". Any other value gives "either".
                if (configDataDict["logical_operator"].ToString().Equals("and"))
                {
                    WebPreviewText1 = WebPreviewText1 + @"<span style='color:red;'>all</span> these conditions.</p>
                                </div>
                                <div class='line'>";
                }
                else
                {
                    WebPreviewText1 = WebPreviewText1 + @"<span style='color:red;'>either</span> of these conditions.</p>
                                </div>
                                <div class='line'>";
                }
                //Add Conditions
                serializedAnalyticsConfig = JsonConvert.SerializeObject(configDataDict["configs"]);
                // Every entry in "configs" must be an object with "config_type" and "config_data".
                List<Dictionary<string, object>> condition_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(serializedAnalyticsConfig);
                int counter_condition = 0;
                // Entries are visited in array order, so the numbers follow the configured order.
                foreach (Dictionary<string, object> condition in condition_list)
                {
                    // The counter increases before the type check. An entry whose type is neither
                    // "on_change" nor "trigger" renders nothing but still uses a number, so the
                    // numbering can skip, for example 1, 3.
                    counter_condition = counter_condition + 1;
                    // Each entry's "config_data" is read before its type is checked, so even an
                    // entry of an unknown type must carry that key.
                    serializedAnalyticsConfig = JsonConvert.SerializeObject(condition["config_data"]);
                    var getConfigData = JsonConvert.DeserializeObject<Dictionary<string, object>>(serializedAnalyticsConfig);

                    // The type is compared case-insensitively, so "On_Change" matches too.
                    if (condition["config_type"].ToString().ToLower().Equals("on_change"))
                    {
                        // The number comes from the shared counter, so on-change and trigger
                        // entries share one sequence, for example "1. On-Change" then "2.
                        // Trigger".
                        WebPreviewText1 = WebPreviewText1 + @"<div class='boldline'>
                                  <p>" + counter_condition.ToString() + @". On-Change Data Logging Configuration:</p>
                                </div>";
                        // "on_change_column" must be present on every on-change entry, or the
                        // indexer throws and the whole preview stops.
                        WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p style='padding-left: 40px;'>Data for the 
                                    <span style='color:rgb(4, 139, 4);'>" + getConfigData["on_change_column"].ToString() + @" </span> will be logged whenever it's value will be changed;</p>
                                </div>";
                        //Add on change tags
                        serializedAnalyticsConfig = JsonConvert.SerializeObject(getConfigData["on_change_tags"]);
                        // An empty "on_change_tags" array skips the extra-tags lines. The key
                        // itself must still be present.
                        List<string> getLogOnChangeTags = JsonConvert.DeserializeObject<List<string>>(serializedAnalyticsConfig);
                        if (getLogOnChangeTags.Count > 0)
                        {
                            WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p style='padding-left: 50px;'>Along with above tag data will be logged in table for the below tags:</div>";
                            // Tags are joined with ", ", so ["a","b"] shows as "a, b." once the
                            // closing period is added after the span.
                            string concatOnChangeTags = string.Join(", ", getLogOnChangeTags);
                            WebPreviewText1 = WebPreviewText1 + @"<div class='line'><p style='padding-left: 50px;'><span style='color:blue;'>" + concatOnChangeTags + @"</span>.</p>
                                </div>";
                        }
                        // Conditions are optional per entry. Without "condition_info", the entry
                        // ends after its tag lines.
                        if (getConfigData.ContainsKey("condition_info"))
                        {

                            // Opens the paragraph that the FormatConditions call below closes with
                            // the all or either wording.
                            WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p style='padding-left: 50px;'>There are few conditions defined; 
                                            hence, the On Change data logging will be done if";
                            serializedAnalyticsConfig = JsonConvert.SerializeObject(getConfigData["condition_info"]);
                            var condition_info = JsonConvert.DeserializeObject<Dictionary<string, object>>(serializedAnalyticsConfig);
                            // The nested conditions use 50px indentation so they line up under the
                            // numbered entry.
                            FormatConditions(condition_info, "50");
                        }
                    }
                    else if (condition["config_type"].ToString().ToLower().Equals("trigger"))
                    {
                        // Uses the same counter as the on-change branch, so the trigger heading
                        // carries the entry's position among all configs.
                        WebPreviewText1 = WebPreviewText1 + @"<div class='boldline'>
                                  <p>" + counter_condition.ToString() + @". Trigger Base Data Logging Configuration:</p>
                                </div>";
                        // A trigger entry must have "values", "trigger_column",
                        // "trigger_condition" and "log_tags".
                        serializedAnalyticsConfig = JsonConvert.SerializeObject(getConfigData["values"]);
                        List<string> getValues = JsonConvert.DeserializeObject<List<string>>(serializedAnalyticsConfig);
                        // Values are joined the same way as condition values, so ["1","2"] renders
                        // as "1, 2.".
                        string concatValues = string.Join(", ", getValues);
                        // trigger_condition is placed directly before the value span, so any
                        // visible gap between them comes from the span's CSS padding.
                        WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p style='padding-left: 40px;'>Data will be logged whenever value of 
                                    <span style='color:rgb(4, 139, 4);'>" +
                                           getConfigData["trigger_column"].ToString() + @"</span>
                                    is " + getConfigData["trigger_condition"].ToString() +
                                           @"<span style='color:blue;'>" + concatValues + @".</span></p>
                                </div>";

                        serializedAnalyticsConfig = JsonConvert.SerializeObject(getConfigData["log_tags"]);
                        // "log_tags" must be present even when it is empty. An empty list only
                        // skips the two lines below.
                        List<string> getLogTags = JsonConvert.DeserializeObject<List<string>>(serializedAnalyticsConfig);
                        // The tag lines are only shown when at least one log tag is configured.
                        if (getLogTags.Count > 0)
                        {
                            WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p style='padding-left: 50px;'>Whenever the trigger is satisfied, data will be logged in table for the below tags:</div>";
                            string concatLogTags = string.Join(", ", getLogTags);
                            WebPreviewText1 = WebPreviewText1 + @"<div class='line'><p style='padding-left: 50px;'><span style='color:blue;'>" + concatLogTags + @"</span>.</p>
                                </div>";
                        }
                        // Same optional conditions as on-change entries, with wording that names
                        // the trigger type and the same 50px indent.
                        if (getConfigData.ContainsKey("condition_info"))
                        {
                            WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p style='padding-left: 50px;'>There are few conditions defined; 
                                            hence, the Trigger Base data logging will be done if";
                            serializedAnalyticsConfig = JsonConvert.SerializeObject(getConfigData["condition_info"]);
                            var condition_info = JsonConvert.DeserializeObject<Dictionary<string, object>>(serializedAnalyticsConfig);
                            FormatConditions(condition_info, "50");
                        }
                    }
                }
            }
            else
            {
                // Without "config_data", this section shows a single "Not Configured" line.
                WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                <p style='padding-left: 15px;'><span style='color:blue;'>Not Configured</span> </p>
                            </div>";
            }
        }

        /// <summary>
        /// Adds the configurations to the summary pane
        /// </summary>
        private void AddSummaryInfo()
        {
            //Add Summary Info
            WebPreviewText2 = @"<!DOCTYPE html>
                                <html lang='en'>
                                <head>
                                  <meta charset='UTF-8'>
                                  <meta name='viewport' content='width=device-width, initial-scale=1.0'>
                                  <title>Rectangular Box</title>
                                  <style>
                                    .main {
                                    font-family: Ebrima;
                                    margin: 5px;
                                  }
 
                                  .header {
                                    font-size: larger;
                                    font-weight: bolder;
                                    margin-bottom: 10px;
                                  }
 
                                  .line {
                                    display: flex;
                                    align-items: center;
                                    margin-bottom: 5px;   
                                  }
 
                                  .line p {
                                    margin: 0;
                                    padding-left: 20px;
                                  }
 
                                  .line p span {
                                    padding-left: 5px;
                                  } 
                                  </style>
                                </head>
                                <body>
                                  <div class='main'>";

            // GlobalDictionary must contain "metadata".
            string metaDataJson = JsonConvert.SerializeObject(CommonVariables.GlobalDictionary["metadata"]);
            // The metadata entry is turned into a plain dictionary. The next three keys are
            // optional, and each adds one labelled line when present.
            var confDatasourceDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(metaDataJson);
            if (confDatasourceDict.ContainsKey("connection_name"))
            {
                // ToString on the stored value gives its text form, which is placed directly into
                // the markup.
                WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Connection Name :  </span>
                                      <span style='color:blue;'>" + confDatasourceDict["connection_name"].ToString() + @"</span> </p>
                                    </div>";
            }
            if (confDatasourceDict.ContainsKey("type"))
            {
                WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Data Source Type :  </span>
                                      <span style='color:blue;'>" + confDatasourceDict["type"].ToString() + @"</span> </p>
                                    </div>";
            }
            if (confDatasourceDict.ContainsKey("table"))
            {
                WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Data Source Table :  </span>
                                      <span style='color:blue;'>" + confDatasourceDict["table"].ToString() + @"</span> </p>
                                    </div>";
            }
            // This compares the connector type case-sensitively, so only a lowercase "sql" with a
            // non-empty table name shows this row.
            if (CommonVariables.SELETCED_CONNECTOR_TYPE == "sql" &&
                CommonVariables.SELECTED_TABLE_NAME != "")
            {
                WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span> SQL Table Name :  </span>
                                      <span style='color:blue;'>" + CommonVariables.SELECTED_TABLE_NAME + @"</span> </p>
                                    </div>";
            }

            //Get Selected Tags
            string serializedColumns;
            // "columns" must hold an array of objects, each with "name", "type" and "property".
            serializedColumns = JsonConvert.SerializeObject(confDatasourceDict["columns"]);
            List<Dictionary<string, object>> getAllColumnInfo =
                JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(serializedColumns);
            if (confDatasourceDict.ContainsKey("columns"))
            {
                // This shows how many tag entries there are, for example 12 columns give "12".
                WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Tags Configured :  </span>
                                      <span style='color:blue;'>" + getAllColumnInfo.Count.ToString() + @"</span> </p>
                                    </div>";
                // Each column does two things: it adds a Name/Type row to listView1 and, when its
                // property names a role, it adds that role's line to the summary.
                foreach (var column in getAllColumnInfo)
                {
                    // Two cells in ListView order. The first becomes the item text under Name and
                    // the second a subitem under Type.
                    string[] arr = new string[2];

                    // add your array elements
                    arr[0] = column["name"].ToString();
                    arr[1] = column["type"].ToString();

                    System.Windows.Forms.ListViewItem itm = new System.Windows.Forms.ListViewItem(arr);
                    // Each tag adds one row to the list. Calling this method twice without
                    // clearing would list every tag twice.
                    listView1.Items.Add(itm);

                    //Sort Tag
                    if (column["property"].ToString().ToLower().Equals("sort"))
                    {
                        // Property values are matched after ToLower, so "Sort" and "SORT" both
                        // give this line. A property that matches none of the roles, such as an
                        // empty string, adds only the list row.
                        WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Sort Column :  </span>
                                      <span style='color:blue;'>" + column["name"].ToString() + @"</span> </p>
                                    </div>";
                    }
                    //Recalculate Tag
                    if (column["property"].ToString().ToLower().Equals("recalculate"))
                    {
                        // Role lines are written in the order the columns appear, not grouped by
                        // role. A recalculate column listed before the sort column therefore
                        // appears above it.
                        WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Recalculate Column :  </span>
                                      <span style='color:blue;'>" + column["name"].ToString() + @"</span> </p>
                                    </div>";
                    }
                    //Batch Tag
                    if (column["property"].ToString().ToLower().Equals("batch"))
                    {
                        // A column has one property value, so it can add at most one role line,
                        // but several columns with the same property each add their own line.
                        WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Batch Column :  </span>
                                      <span style='color:blue;'>" + column["name"].ToString() + @"</span> </p>
                                    </div>";
                    }
                    //Sub 1 Tag
                    if (column["property"].ToString().ToLower().Equals("sub1"))
                    {
                        // sub1 through sub5 each map to one numbered Sub Batch line. A value such
                        // as "sub6" matches none of them and adds nothing here.
                        WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Sub Batch Column 1 :  </span>
                                      <span style='color:blue;'>" + column["name"].ToString() + @"</span> </p>
                                    </div>";
                    }
                    //Sub 2 Tag
                    if (column["property"].ToString().ToLower().Equals("sub2"))
                    {
                        WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Sub Batch Column 2 :  </span>
                                      <span style='color:blue;'>" + column["name"].ToString() + @"</span> </p>
                                    </div>";
                    }
                    //Sub 3 Tag
                    if (column["property"].ToString().ToLower().Equals("sub3"))
                    {
                        WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Sub Batch Column 3 :  </span>
                                      <span style='color:blue;'>" + column["name"].ToString() + @"</span> </p>
                                    </div>";
                    }
                    //Sub 4 Tag
                    if (column["property"].ToString().ToLower().Equals("sub4"))
                    {
                        WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Sub Batch Column 4 :  </span>
                                      <span style='color:blue;'>" + column["name"].ToString() + @"</span> </p>
                                    </div>";
                    }
                    //Sub 5 Tag
                    if (column["property"].ToString().ToLower().Equals("sub5"))
                    {
                        WebPreviewText2 = WebPreviewText2 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Sub Batch Column 5 :  </span>
                                      <span style='color:blue;'>" + column["name"].ToString() + @"</span> </p>
                                    </div>";
                    }
                }
            }
            // This closes the "main" div opened in the header.
            WebPreviewText2 = WebPreviewText2 + @"</div> 
                              </body>
                                </html> ";
            // Setting DocumentText starts the WebBrowser loading the new markup, and the previous
            // page is replaced.
            webBrowserPreview2.DocumentText = WebPreviewText2;
        }

        /// <summary>
        /// Adds namespace configuration to the preview panel
        /// </summary>
        private void AddNamespaceConfigPreview()
        {
            //Add Namespace Configuration
            WebPreviewText1 = WebPreviewText1 + @"<div class='header'>
                                  <span>Namespace Configuration:</span>
                                </div>";
            // The namespace section is optional. When the key is absent, "Not Configured" is
            // shown.
            if (CommonVariables.GlobalDictionary.ContainsKey("namespace"))
            {
                // The namespace entry is turned into a dictionary the same way as the analytics
                // one. Both keys below are optional, so an empty object renders only the header.
                string analyticsJson = JsonConvert.SerializeObject(CommonVariables.GlobalDictionary["namespace"]);
                var analyticsConfigDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(analyticsJson);
                if (analyticsConfigDict.ContainsKey("table"))
                {
                    // Each present key adds one labelled line. Table comes before output table
                    // regardless of key order in the stored object.
                    WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Namespace Table :  </span>
                                      <span style='color:blue;'>" + analyticsConfigDict["table"].ToString() + @"</span> </p>
                                    </div>";
                }
                if (analyticsConfigDict.ContainsKey("output_table"))
                {
                    WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                     <p style='padding-left: 15px;'> <span>Output Table :  </span>
                                      <span style='color:blue;'>" + analyticsConfigDict["output_table"].ToString() + @"</span> </p>
                                    </div>";
                }
            }
            else
            {
                WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                 <p style='padding-left: 15px;'><span style='color:blue;'>Not Configured</span> </p>
                                </div>";
            }
        }

        /// <summary>
        /// Appends the Writeback section after the namespace one. A header is always written,
        /// followed by either the write flag and a numbered list of column conditions, or Not
        /// Configured.
        /// </summary>
        private void AddWritebackConfigPreview()
        {
            //Add Writeback Configuration
            WebPreviewText1 = WebPreviewText1 + @"<div class='header'>
                                  <span>Writeback Configuration:</span>
                                </div>";
            // The writeback section is optional. When the key is present, "write_to_db" and
            // "column_conditions" must both exist.
            if (CommonVariables.GlobalDictionary.ContainsKey("writeback"))
            {
                string analyticsJson = JsonConvert.SerializeObject(CommonVariables.GlobalDictionary["writeback"]);
                var analyticsConfigDict = JsonConvert.DeserializeObject<Dictionary<string, object>>(analyticsJson);
                // Defaults to "No", so only a value that parses to true changes it.
                string writeToDB = "No";
                // bool.Parse accepts only "true" or "false", ignoring case. A JSON boolean
                // converts to "True" or "False", which parses, but any other text throws
                // FormatException.
                if (bool.Parse(analyticsConfigDict["write_to_db"].ToString()))
                    writeToDB = "Yes";

                WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                 <p style='padding-left: 15px;'>Write values to table : <span style='color:blue;'>" + writeToDB + @"</span> </p>
                                </div>";

                // "column_conditions" must be an array of objects. An empty array leaves only the
                // write flag line under the header.
                analyticsJson = JsonConvert.SerializeObject(analyticsConfigDict["column_conditions"]);
                List<Dictionary<string, object>> condition_list =
                                JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(analyticsJson);
                int counter_condition = 0;
                // Each column condition must have "name" and "columns". "condition_config" is
                // optional.
                foreach (Dictionary<string, object> condition in condition_list)
                {
                    counter_condition = counter_condition + 1;
                    // Every entry is numbered and shown, because there is no type filter here,
                    // unlike the advanced analytics list.
                    WebPreviewText1 = WebPreviewText1 + @"<div class='boldline'>
                                  <p>" + counter_condition.ToString() + @". Configuration Name :  
                                    <span style='color:rgb(4, 139, 4);'>" + condition["name"].ToString() + @"</span></p>
                                </div>";

                    analyticsJson = JsonConvert.SerializeObject(condition["columns"]);
                    // "columns" must deserialize to a list of strings. The values are joined with
                    // ", " as in the other tag lists.
                    List<string> getLogOnChangeTags = JsonConvert.DeserializeObject<List<string>>(analyticsJson);
                    // An empty column list skips both lines about updated columns.
                    if (getLogOnChangeTags.Count > 0)
                    {
                        WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p style='padding-left: 50px;'>Entries will be updated in source for below columns:</div>";
                        string concatOnChangeTags = string.Join(", ", getLogOnChangeTags);
                        WebPreviewText1 = WebPreviewText1 + @"<div class='line'><p style='padding-left: 50px;'><span style='color:blue;'>" + concatOnChangeTags + @"</span>.</p>
                                </div>";
                    }
                    // The conditions key here is "condition_config", not "condition_info" as in
                    // the other sections, and only this key name is checked.
                    if (condition.ContainsKey("condition_config"))
                    {

                        WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                  <p style='padding-left: 50px;'>There are few conditions defined; 
                                            hence, the Trigger Base data logging will be done if";
                        analyticsJson = JsonConvert.SerializeObject(condition["condition_config"]);
                        var condition_info = JsonConvert.DeserializeObject<Dictionary<string, object>>(analyticsJson);
                        // The 50px indent matches the other nested condition lists.
                        FormatConditions(condition_info, "50");
                    }
                }
            }
            else
            {
                WebPreviewText1 = WebPreviewText1 + @"<div class='line'>
                                 <p style='padding-left: 15px;'><span style='color:blue;'>Not Configured</span> </p>
                                </div>";
            }
        }

        /// <summary>
        /// Generates the preview panel for the selected configurations
        /// </summary>
        public void RenderPreview()
        {
            // With an empty GlobalDictionary nothing happens. Both browsers and the tag list keep
            // whatever they showed before.
            if (CommonVariables.GlobalDictionary.Count > 0)
            {
                //Clear preview list
                listView1.Items.Clear();

                //Add summary information to the tags panel
                AddSummaryInfo();

                // The connector type is lower-cased before the lookup, so the entries in
                // invalidConnectorTypesForAdvConfig must be lowercase to match.
                if (!CommonVariables.invalidConnectorTypesForAdvConfig.Contains(
                      CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower()))
                {
                    // The order matters: AddAnalyticsConfigPreview starts the document and the
                    // calls after it append to it. The horizontal rules separate the four
                    // sections.
                    AddAnalyticsConfigPreview();
                    // Appended straight after the analytics section, so each later section starts
                    // below a grey separator line.
                    WebPreviewText1 = WebPreviewText1 + @"<hr style='color: rgb(207, 207, 207);'>";
                    // Reads GlobalDictionary["analytics"] again. A missing analytics entry would
                    // already have thrown in the call above.
                    AddAdvAnalyticsConfig();
                    WebPreviewText1 = WebPreviewText1 + @"<hr style='color: rgb(207, 207, 207);'>";
                    // Namespace and writeback both accept their keys being absent and print Not
                    // Configured instead of throwing.
                    AddNamespaceConfigPreview();
                    WebPreviewText1 = WebPreviewText1 + @"<hr style='color: rgb(207, 207, 207);'>";
                    AddWritebackConfigPreview();
                    // This closes the "main" div that AddAnalyticsConfigPreview opened.
                    WebPreviewText1 = WebPreviewText1 + @"</div> 
                              </body>
                                </html> ";
                }
                else
                {
                    // Connector types that do not support advanced configuration get a standalone
                    // page that shows only "NA".
                    WebPreviewText1 = @"<!DOCTYPE html>
                                <html lang='en'>
                                <head>
                                  <meta charset='UTF-8'>
                                  <meta name='viewport' content='width=device-width, initial-scale=1.0'>
                                  <title>Rectangular Box</title>
                                  <style>
                                    .main {
                                    font-family: Ebrima;
                                    margin: 5px;
                                  } 
                                  .header {
                                    font-weight: bold;
                                    font-size: larger;
                                    margin-bottom: 5px;
                                    margin-top: 5px;
                                  } 
                                  .line {
                                    display: flex;
                                    align-items: center;
                                    margin-bottom: 5px;   
                                  } 
                                  .boldline {
                                    display: flex;
                                    align-items: center;
                                    margin-bottom: 5px;   
                                    font-weight: bold;
                                  } 
                                  .line p {
                                    margin: 0;
                                    padding-left: 20px;
                                  } 
                                  .line p span {
                                    padding-left: 5px;
                                  } 
                                  </style>
                                </head>
                                <body>
                                  <div class='main'>
                                <div class='boldline'>
                                  <span>NA</span>
                                </div>";
                }

                //Render preview panel 1 (Configurations)
                webBrowserPreview1.DocumentText = WebPreviewText1;
            }
        }

        #endregion Preview Functionality

        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Preview_Load(object sender, EventArgs e)
        {
        }

        private void Preview_Resize(object sender, EventArgs e)
        {
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// The host must have stored a DataSourceConfigurationForm in the Tag of panelPreview's
        /// parent. Any other object makes the cast throw, and a null Tag or Parent makes a later
        /// access throw.
        /// </summary>
        private void buttonEditConnector_Click(object sender, EventArgs e)
        {
            // This takes the wizard that hosts this preview back to its tags step, then hides this
            // preview panel.
            DataSourceConfigurationForm objDSCF = (DataSourceConfigurationForm)panelPreview.Parent.Tag;
            // The index is reset before GoToEditDatasourceDetails runs, so that call sees
            // CURRENT_INDEX equal to MIN_INDEX.
            objDSCF.CURRENT_INDEX = objDSCF.MIN_INDEX;
            objDSCF.GoToEditDatasourceDetails();
            // Hiding comes last, after the wizard has been told to move.
            panelPreview.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposal runs in every case, whether or not components existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, suspends layout while the properties are set, then resumes it.
        /// Docking is applied from the last-added control back, which gives the sizes below. In the
        /// form, panel9 docks Bottom with 57 pixels, leaving 661 - 57 = 604 for panelPreview.
        /// Inside panelPreview, panel11 takes the top 50, leaving 554 for panel2. Inside panel2,
        /// panel3 takes 427 on the left and panel4 fills the remaining 457.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.serialPort1 = new SerialPort(this.components);
            this.panel9 = new Panel();
            this.buttonSave = new Button();
            this.panelPreview = new Panel();
            this.panel11 = new Panel();
            this.panel2 = new Panel();
            this.panel4 = new Panel();
            this.panel8 = new Panel();
            this.panel3 = new Panel();
            this.panel6 = new Panel();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.panel7 = new Panel();
            this.panel5 = new Panel();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.webBrowserPreview2 = new WebBrowser();
            this.panel10 = new Panel();
            this.label1 = new Label();
            this.panel12 = new Panel();
            this.label3 = new Label();
            this.webBrowserPreview1 = new WebBrowser();
            this.label4 = new Label();
            this.panel13 = new Panel();
            this.panel14 = new Panel();
            this.panel15 = new Panel();
            this.panel16 = new Panel();
            this.buttonEditConnector = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            this.panel9.SuspendLayout();
            this.panelPreview.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel9
            // 
            this.panel9.BackColor = Color.WhiteSmoke;
            this.panel9.Controls.Add(this.buttonSave);
            this.panel9.Dock = DockStyle.Bottom;
            this.panel9.Location = new Point(0, 604);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(884, 57);
            this.panel9.TabIndex = 4;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonSave.BackColor = Color.White;
            this.buttonSave.FlatStyle = FlatStyle.System;
            this.buttonSave.Font = new Font("Ebrima", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonSave.ForeColor = Color.Black;
            this.buttonSave.Location = new Point(772, 11);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(100, 35);
            this.buttonSave.TabIndex = 44;
            this.buttonSave.Text = "Edit";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // panelPreview
            // 
            this.panelPreview.Controls.Add(this.panel2);
            this.panelPreview.Controls.Add(this.panel11);
            this.panelPreview.Dock = DockStyle.Fill;
            this.panelPreview.Location = new Point(0, 0);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new Size(884, 604);
            this.panelPreview.TabIndex = 5;
            this.panelPreview.Paint += new PaintEventHandler(this.panelPreview_Paint);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label4);
            this.panel11.Dock = DockStyle.Top;
            this.panel11.Location = new Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(884, 50);
            this.panel11.TabIndex = 124;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(884, 554);
            this.panel2.TabIndex = 125;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.webBrowserPreview1);
            this.panel4.Controls.Add(this.panel12);
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(427, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(457, 554);
            this.panel4.TabIndex = 3;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel16);
            this.panel8.Dock = DockStyle.Left;
            this.panel8.Location = new Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(16, 554);
            this.panel8.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(427, 554);
            this.panel3.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.listView1);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new Point(0, 257);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(427, 297);
            this.panel6.TabIndex = 4;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = BorderStyle.None;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(15, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(412, 297);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 320;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 70;
            // 
            // panel7
            // 
            this.panel7.Dock = DockStyle.Left;
            this.panel7.Location = new Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(15, 297);
            this.panel7.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.WhiteSmoke;
            this.panel5.Controls.Add(this.button1);
            this.panel5.Controls.Add(this.panel14);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 221);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(427, 36);
            this.panel5.TabIndex = 3;
            this.panel5.Paint += new PaintEventHandler(this.panel5_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Ebrima", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(12, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(116, 20);
            this.label2.TabIndex = 125;
            this.label2.Text = "Selected Tags : ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.webBrowserPreview2);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(427, 221);
            this.panel1.TabIndex = 2;
            // 
            // webBrowserPreview2
            // 
            this.webBrowserPreview2.Dock = DockStyle.Fill;
            this.webBrowserPreview2.Location = new Point(0, 36);
            this.webBrowserPreview2.Name = "webBrowserPreview2";
            this.webBrowserPreview2.Size = new Size(427, 185);
            this.webBrowserPreview2.TabIndex = 5;
            // 
            // panel10
            // 
            this.panel10.BackColor = Color.WhiteSmoke;
            this.panel10.Controls.Add(this.buttonEditConnector);
            this.panel10.Controls.Add(this.panel13);
            this.panel10.Controls.Add(this.label1);
            this.panel10.Dock = DockStyle.Top;
            this.panel10.Location = new Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(427, 36);
            this.panel10.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Ebrima", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 20);
            this.label1.TabIndex = 125;
            this.label1.Text = "Basic Configuration:";
            // 
            // panel12
            // 
            this.panel12.BackColor = Color.WhiteSmoke;
            this.panel12.Controls.Add(this.button2);
            this.panel12.Controls.Add(this.panel15);
            this.panel12.Controls.Add(this.label3);
            this.panel12.Dock = DockStyle.Top;
            this.panel12.Location = new Point(16, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(441, 36);
            this.panel12.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Ebrima", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(12, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(183, 20);
            this.label3.TabIndex = 125;
            this.label3.Text = "Advanced Configuration:";
            // 
            // webBrowserPreview1
            // 
            this.webBrowserPreview1.Dock = DockStyle.Fill;
            this.webBrowserPreview1.Location = new Point(16, 36);
            this.webBrowserPreview1.Name = "webBrowserPreview1";
            this.webBrowserPreview1.Size = new Size(441, 518);
            this.webBrowserPreview1.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Ebrima", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(12, 15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(294, 21);
            this.label4.TabIndex = 126;
            this.label4.Text = "Data Source Configuration Preview  : ";
            // 
            // panel13
            // 
            this.panel13.BackColor = Color.Silver;
            this.panel13.Dock = DockStyle.Bottom;
            this.panel13.Location = new Point(0, 34);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(427, 2);
            this.panel13.TabIndex = 6;
            // 
            // panel14
            // 
            this.panel14.BackColor = Color.Silver;
            this.panel14.Dock = DockStyle.Bottom;
            this.panel14.Location = new Point(0, 34);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(427, 2);
            this.panel14.TabIndex = 126;
            // 
            // panel15
            // 
            this.panel15.BackColor = Color.Silver;
            this.panel15.Dock = DockStyle.Bottom;
            this.panel15.Location = new Point(0, 34);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(441, 2);
            this.panel15.TabIndex = 126;
            // 
            // panel16
            // 
            this.panel16.BackColor = Color.Silver;
            this.panel16.Dock = DockStyle.Right;
            this.panel16.Location = new Point(14, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(2, 554);
            this.panel16.TabIndex = 7;
            // 
            // buttonEditConnector
            // 
            this.buttonEditConnector.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonEditConnector.BackgroundImage = global::BelmeTor.Properties.Resources.Pencil;
            this.buttonEditConnector.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonEditConnector.Location = new Point(392, 2);
            this.buttonEditConnector.Name = "buttonEditConnector";
            this.buttonEditConnector.Size = new Size(32, 32);
            this.buttonEditConnector.TabIndex = 126;
            this.buttonEditConnector.UseVisualStyleBackColor = true;
            this.buttonEditConnector.Visible = false;
            this.buttonEditConnector.Click += new EventHandler(this.buttonEditConnector_Click);
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.BackgroundImage = global::BelmeTor.Properties.Resources.Pencil;
            this.button1.BackgroundImageLayout = ImageLayout.Stretch;
            this.button1.Location = new Point(392, 2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(32, 32);
            this.button1.TabIndex = 127;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button2.BackgroundImage = global::BelmeTor.Properties.Resources.Pencil;
            this.button2.BackgroundImageLayout = ImageLayout.Stretch;
            this.button2.Location = new Point(406, 1);
            this.button2.Name = "button2";
            this.button2.Size = new Size(32, 32);
            this.button2.TabIndex = 127;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // Preview
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(884, 661);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.panel9);
            this.Font = new Font("Ebrima", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(900, 700);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(900, 700);
            this.Name = "Preview";
            this.Text = "Preview";
            this.Load += new EventHandler(this.Preview_Load);
            this.Resize += new EventHandler(this.Preview_Resize);
            this.panel9.ResumeLayout(false);
            this.panelPreview.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
