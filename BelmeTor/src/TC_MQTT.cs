/*
 * A Windows Forms dialog that connects to an MQTT broker and lists what it receives as a tree the
 * user can tick. Load first rebuilds previously saved selections from CommonVariables as ticked
 * leaves. It then connects with the settings in ConnectionObj and subscribes to the chosen topic
 * filters, or to "#" when none are given. Each incoming message becomes a chain of host node,
 * topic segments and JSON keys, built on the UI thread through Invoke. Ticking or unticking a node
 * updates SELECTED_TAGS, TOPIC_LIST and CHECK_STATE_DICT, which the Add button merges into
 * CommonVariables before closing. A search string shared under a lock filters later messages, and
 * the search button rebuilds the tree from the leaves that match.
 */
using Google.Protobuf;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Client.Options;
using MQTTnet.Client.Subscribing;
using MQTTnet.Protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace BelmeTor
{
    public partial class TC_MQTT : Form
    {
        /// <summary>
        /// Created and connected in the Load handler and captured by its subscribe handler;
        /// DisconnectMqttClient disposes it and sets it back to null when the form closes.
        /// </summary>
        private IMqttClient mqttClient;
        private string OperationType = "";
        public List<TreeNode> checkedNodes = new List<TreeNode>();

        /// <summary>
        /// The values 0 and 1 line up with what treeViewColumns_AfterCheck writes into
        /// CHECK_STATE_DICT for unticked and ticked nodes.
        /// </summary>
        public enum CheckedState
        {
            UnInitialised = -1,   // TreeStates.CheckState == null
            UnChecked = 0,        // CheckBox.CheckState == CheckState.Unchecked or TreeView.CheckStateProperty == TriStateStyles.NoCheckbox
            Checked = 1,          // CheckBox.CheckState == CheckState.Checked
            Mixed = 2,            // CheckBox.CheckState == CheckState.Indeterminate
        }

        //VTScada DBS Configuration objects
        public Dictionary<string, int> CHECK_STATE_DICT = new Dictionary<string, int>();
        /// <summary>
        /// Connection settings filled by the caller before the form is shown. Load indexes "host"
        /// and "port" without checking for them, so both keys must be present; the other keys read
        /// here are username, password, advanced_auth, pkx, pfxpassword, SelectedTopics, cert, ca
        /// and key.
        /// </summary>
        public Dictionary<string, object> ConnectionObj = new Dictionary<string, object>();
        /// <summary>
        /// Tags ticked in this dialog, keyed by their tree path without the host segment, e.g.
        /// "plant/line1/temp". Each value holds name, type, property, format, nature and
        /// sample_value, and button2_Click merges the entries into CommonVariables.SELECTED_TAGS.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> SELECTED_TAGS = new Dictionary<string, Dictionary<string, string>>();
        public Dictionary<string, object> Request = new Dictionary<string, object>();
        public List<Dictionary<string, object>> SelectedTags = new List<Dictionary<string, object>>();
        public JObject SOURCE_OBJECT = new JObject();
        /// <summary>
        /// Topics of the ticked leaves. Each registered leaf adds its topic, so a topic appears
        /// once for every such leaf, and unticking a leaf removes a single occurrence with
        /// List.Remove. Load also prepends the saved topics.
        /// </summary>
        public List<string> TOPIC_LIST = new List<string>();

        private Dictionary<string, string> TAG_META = new Dictionary<string, string>();
        public JObject SEARCH_SOURCE_OBJECT = new JObject();
        public string TargetURL = CommonVariables.TARGETURL == null ? "" : CommonVariables.TARGETURL;
        public string SELECTED_TABLE = "";
        private List<Dictionary<string, object>> TAGS_LIST = new List<Dictionary<string, object>>();
        public BackgroundWorker bw = new BackgroundWorker();
        private Spinner spinner = new Spinner();
        /// <summary>
        /// The active search text. The UI thread writes it from the search and reset buttons, and
        /// the MQTT message handler reads it under searchLock; an empty value lets every message
        /// through to the tree.
        /// </summary>
        private string Search_Value = string.Empty;
        private readonly object searchLock = new object();
        /// <summary>
        /// Set while treeViewColumns_AfterCheck runs, so that any AfterCheck raised during that
        /// time returns at once instead of running the handler a second time.
        /// </summary>
        private bool _suppressAfterCheck = false;
        /// <summary>
        /// Every received message with its receive time, grouped by topic. The handler locks on the
        /// dictionary itself because it runs on the MQTT client's thread.
        /// </summary>
        private Dictionary<string, List<MessageEntry>> topicMessages = new Dictionary<string, List<MessageEntry>>();
        /// <summary>
        /// The leaves that matched the last search, kept after buttonRefreshConnectors_Click has
        /// rebuilt the tree from them.
        /// </summary>
        private List<SearchMatch> _lastSearchMatches = new List<SearchMatch>();
        public TC_MQTT()
        {
            InitializeComponent();
            bw.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Turns one message into tree nodes: host node, then one node per topic segment, then the
        /// payload. Nodes are matched by Name, so repeated messages reuse the same chain and only
        /// add keys that are new. The type parameter is not read in this method.
        /// </summary>
        private void AddTopicToTreeView(string topic,
                                    Dictionary<string, object> jsonKeys = null,
                                    string value = null,
                                    string type = "text")
        {
            // Split into segments
            var parts = topic.Split('/');
            if (parts.Length == 0) return;

            // Determine root node
            string hostName = ConnectionObj.ContainsKey("host")
                            ? ConnectionObj["host"].ToString()
                            : "ROOT";

            // The root node is named after ConnectionObj["host"], or "ROOT" when that key is
            // absent, and is created only the first time a message arrives.
            TreeNode rootNode = null;
            if (treeViewColumns.Nodes.ContainsKey(hostName))
            {
                rootNode = treeViewColumns.Nodes[hostName];
            }
            else
            {
                rootNode = new TreeNode(hostName)
                {
                    Name = hostName,
                    ImageIndex = 0,
                    SelectedImageIndex = 0
                };
                // AddTopicToTreeView can run off the UI thread, so adding the root node is
                // marshalled through Invoke when the control requires it.
                if (treeViewColumns.InvokeRequired)
                    treeViewColumns.Invoke((MethodInvoker)(() => treeViewColumns.Nodes.Add(rootNode)));
                else
                    treeViewColumns.Nodes.Add(rootNode);
            }

            // Walk/create nodes for each segment
            TreeNodeCollection currentNodes = rootNode.Nodes;
            TreeNode foundTreeNode = null;
            // Each segment is looked up by Name among the direct children of the previous node and
            // created when missing. Example: topic "plant/line1/temp" with host "broker" gives
            // broker > plant > line1 > temp.
            for ( int i = 0; i <  parts.Length; i++)
            {
                string part = parts[i];
                var node = currentNodes.Find(part, false);
                // An existing node is reused as it is; its text, icon and Tag are not changed by
                // the new payload.
                if (node.Length != 0)
                {
                    foundTreeNode = node[0];
                }
                else
                {
                    var newNode = new TreeNode(part)
                    {
                        Name = part
                    };

                    // The last segment decides how the payload is shown: as a raw leaf when no
                    // parsed JSON keys are given, otherwise as a folder that will hold the keys.
                    if (i == parts.Length - 1)
                    {
                        // If there's no parsed JSON, treat it as a leaf
                        if (jsonKeys == null)
                        {
                            // Raw payload: the node gets the leaf icon 1 and, when there is a
                            // value, a Tag and the text "segment: value", e.g. "temp: 21.5". With
                            // an empty value it stays a leaf with no Tag and only the segment name
                            // as its text.
                            newNode.ImageIndex = 1;
                            newNode.SelectedImageIndex = 1;
                            if (!string.IsNullOrEmpty(value))
                            {
                                newNode.Tag = new Dictionary<string, object>
                                {
                                    { "type",parser(value.ToString()) },
                                    { "source", "Raw" },
                                    { "sample_value",  value.ToString() },
                                    { "topic_name", topic.ToString() }
                                };
                                newNode.Text = part + ": " + value;
                            }
                        }
                        else
                        {
                            // text‑node: keep it a folder
                            if (!string.IsNullOrEmpty(value))
                            {
                                newNode.Text = part;
                            }
                                
                            // A JSON payload keeps its last topic segment as a folder (icon 0), so
                            // the keys added further down can hang below it.
                            newNode.ImageIndex = 0;
                            newNode.SelectedImageIndex = 0;
                        }
                    }
                    else
                    {
                        // Segments before the last one are always folders with icon 0.
                        if (!string.IsNullOrEmpty(value))
                        {
                            newNode.Text = part;
                        }
                        newNode.ImageIndex = 0;
                        newNode.SelectedImageIndex = 0;
                    }

                    foundTreeNode = newNode;
                    // The node is added before its check state is looked up, so FullPath includes
                    // the host and every parent, e.g. "broker/plant/line1/temp", which is the form
                    // CHECK_STATE_DICT keys take.
                    currentNodes.Add(newNode);

                    // Re‑apply any previous check state
                    if (CHECK_STATE_DICT.ContainsKey(newNode.FullPath) && CHECK_STATE_DICT[newNode.FullPath] == 1)
                    {
                        // Re-ticks a node whose full path was stored as ticked (1), so a selection
                        // survives the node being created again after a search rebuild.
                        newNode.Checked = true;
                    }
                    else
                    {
                        newNode.Checked = false;
                    }
                }
                // The next segment is searched among the children of the node just found or
                // created.
                currentNodes = foundTreeNode.Nodes;
            }

            // Finally attach JSON or text payload
            if (jsonKeys != null && foundTreeNode != null)
            {
                // Parsed keys come from IsJsonAndKeys or from the Sparkplug B helper; they are
                // rebuilt into a JObject so that nested objects and arrays are expanded
                // recursively.
                if (jsonKeys is Dictionary<string, object> dict)
                {
                    // Object ⇒ create one node per JSON key
                    try
                    {
                        JObject jObject = JObject.FromObject(dict);
                        AddNodesFromJToken(foundTreeNode, jObject);
                    }
                    catch
                    {
                        // Fallback when the dictionary can't be turned into a JObject: one leaf
                        // per top-level key, showing "key: value" with the value's ToString, and
                        // no deeper nesting.
                        foreach (var kvp in dict)
                        {
                            string key = kvp.Key;
                            object val = kvp.Value;

                            Dictionary<string, object> nodeTag = new Dictionary<string, object> {
                                { "type", parser(val.ToString()) },
                                { "source", "Json" },
                                { "sample_value", val.ToString()}
                            };

                            if (foundTreeNode.Nodes.Find(key, false).Length == 0)
                            {
                                var keyNode = new TreeNode($"{key}: {val.ToString()}")
                                {
                                    Name = key,
                                    ImageIndex = 1,
                                    SelectedImageIndex = 1,
                                    Tag = nodeTag
                                };
                                // Keys are only hung below a node that is not a leaf, so a topic
                                // that first arrived as a raw leaf (icon 1) gets no JSON children
                                // later.
                                if (foundTreeNode.ImageIndex != 1) {
                                    foundTreeNode.Nodes.Add(keyNode);
                                }
                                    

                                if (CHECK_STATE_DICT.ContainsKey(keyNode.FullPath) && CHECK_STATE_DICT[keyNode.FullPath] == 1)
                                {
                                    keyNode.Checked = true;
                                    keyNode.StateImageIndex = 1;
                                }
                                else
                                {
                                    keyNode.Checked = false;
                                }
                            }
                        }
                    }

                }
            }
            else if (!string.IsNullOrEmpty(value) && foundTreeNode != null)
            {
                // No key dictionary but a value: the value is tried as JSON, which also accepts
                // scalars and arrays. A parse failure is ignored, and a newly created raw leaf
                // gets nothing added because AttachNode skips parents with icon 1.
                try
                {
                    var token = JToken.Parse(value);
                    AddNodesFromJToken(foundTreeNode, token);
                }
                catch { }
            }

            // Adds a node below its parent (unless the parent is a leaf) and re-applies its check state
            void AttachNode(TreeNode parentNode, TreeNode childNode, bool setStateImage)
            {
                // Guard that keeps children away from leaf nodes; the caller's node is simply not
                // attached and keeps no parent.
                if (parentNode.ImageIndex == 1)
                    return;

                parentNode.Nodes.Add(childNode);
                // The stored state is read after Add so FullPath spans the whole chain, e.g.
                // "broker/plant/pressure/max".
                if (CHECK_STATE_DICT.ContainsKey(childNode.FullPath) && CHECK_STATE_DICT[childNode.FullPath] == 1)
                {
                    childNode.Checked = true;
                    // Leaves and array entries also get state image 1 when re-ticked; object
                    // folders are passed false and keep their state image.
                    if (setStateImage)
                        childNode.StateImageIndex = 1;
                }
                else
                {
                    childNode.Checked = false;
                }
            }

            // Recursively add the content of a JSON token below parentNode
            void AddNodesFromJToken(TreeNode parentNode, JToken jsonToken)
            {
                // Walks a JSON object: scalar properties become leaves, empty objects and arrays
                // become leaves, and other values become folders that are walked in turn.
                if (jsonToken is JObject jObj)
                {
                    foreach (var prop in jObj.Properties())
                    {
                        // A scalar property becomes a leaf "name: value" only if no child of that
                        // Name exists yet; an existing leaf keeps its old text here, and
                        // UpdateLeafNodeIfSelected refreshes the text of saved tags.
                        if (prop.Value is JValue propValue)
                        {
                            if (parentNode.Nodes.Find(prop.Name, false).Length == 0)
                            {
                                var leafNode = new TreeNode($"{prop.Name}: {propValue}")
                                {
                                    Name = prop.Name,
                                    ImageIndex = 1,
                                    SelectedImageIndex = 1,
                                    Tag = new Dictionary<string, object>
                                    {
                                        { "type", parser(propValue.ToString()) },
                                        { "source", "Json" },
                                        { "topic_name", topic },
                                        { "sample_value", propValue.ToString() }
                                    }
                                };
                                AttachNode(parentNode, leafNode, true);
                            }
                        }
                        else if ((prop.Value is JObject childObj && !childObj.Properties().Any())
                                 || (prop.Value is JArray childArr && childArr.Count == 0))
                        {
                            // Empty object or array: show it as a leaf
                            if (parentNode.Nodes.Find(prop.Name, false).Length == 0)
                            {
                                // An empty object or array is shown as a leaf so it can still be
                                // ticked; its text and sample value are the token's JSON text.
                                var emptyNode = new TreeNode($"{prop.Name}: {prop.Value}")
                                {
                                    Name = prop.Name,
                                    ImageIndex = 1,
                                    SelectedImageIndex = 1,
                                    Tag = new Dictionary<string, object>
                                    {
                                        { "type", parser(prop.Value.ToString()) },
                                        { "source", "Json" },
                                        { "topic_name", topic },
                                        { "sample_value", prop.Value.ToString() }
                                    }
                                };
                                AttachNode(parentNode, emptyNode, true);
                            }
                        }
                        else
                        {
                            // A nested object or non-empty array reuses the folder of the same
                            // Name when present, so repeated messages merge into one branch, and
                            // then recurses into it.
                            var found = parentNode.Nodes.Find(prop.Name, false);
                            TreeNode objNode;
                            if (found.Length != 0)
                            {
                                objNode = found[0];
                            }
                            else
                            {
                                objNode = new TreeNode(prop.Name)
                                {
                                    Name = prop.Name,
                                    ImageIndex = 0,
                                    SelectedImageIndex = 0,
                                    Tag = new Dictionary<string, object>
                                    {
                                        { "topic_name", topic }
                                    }
                                };
                                AttachNode(parentNode, objNode, false);
                            }
                            AddNodesFromJToken(objNode, prop.Value);
                        }
                    }
                }
                else if (jsonToken is JArray jArr)
                {
                    // Array entries are named by their index, so [10, 20] below "levels" gives
                    // children "0: 10" and "1: 20".
                    for (int index = 0; index < jArr.Count; index++)
                    {
                        string indexName = index.ToString();
                        if (jArr[index] is JValue itemValue)
                        {
                            if (parentNode.Nodes.Find(indexName, false).Length == 0)
                            {
                                var itemNode = new TreeNode($"{index}: {itemValue}")
                                {
                                    Name = indexName,
                                    ImageIndex = 1,
                                    SelectedImageIndex = 1,
                                    Tag = new Dictionary<string, object>
                                    {
                                        { "type", parser(itemValue.ToString()) },
                                        { "source", "Json" },
                                        { "topic_name", topic },
                                        { "sample_value", itemValue.Value.ToString() }
                                    }
                                };
                                AttachNode(parentNode, itemNode, true);
                            }
                        }
                        else
                        {
                            // A non-scalar array entry becomes a folder named by its index and is
                            // walked recursively.
                            var found = parentNode.Nodes.Find(indexName, false);
                            TreeNode arrNode;
                            if (found.Length != 0)
                            {
                                arrNode = found[0];
                            }
                            else
                            {
                                arrNode = new TreeNode(indexName)
                                {
                                    Name = indexName,
                                    ImageIndex = 0,
                                    SelectedImageIndex = 0,
                                    Tag = new Dictionary<string, object>
                                    {
                                        { "topic_name", topic }
                                    }
                                };
                                AttachNode(parentNode, arrNode, true);
                            }
                            AddNodesFromJToken(arrNode, jArr[index]);
                        }
                    }
                }
                else if (jsonToken is JValue finalValue)
                {
                    // A bare JSON value becomes a child named by its own text, e.g. "42"; repeats
                    // of the same value reuse that node.
                    string valueText = finalValue.ToString();
                    if (parentNode.Nodes.Find(valueText, false).Length == 0)
                    {
                        var finalNode = new TreeNode(finalValue.ToString())
                        {
                            Name = valueText,
                            ImageIndex = 1,
                            SelectedImageIndex = 1,
                            Tag = new Dictionary<string, object>
                            {
                                { "type", parser(finalValue.ToString()) },
                                { "source", "Json" },
                                { "topic_name", topic }
                            }
                        };
                        AttachNode(parentNode, finalNode, true);
                    }
                }
            }
        }

        /// <summary>
        /// Recursively walk the TreeView and add all leaf nodes to the selected tags
        /// and their topics to the topic list.
        /// </summary>
        /// <param name="node"></param>
        public void AddNodesToList(TreeNode node)
        {
            // If this node is a “container” (folder), recurse into children
            if (node.ImageIndex == 0)
            {
                // A folder registers its direct children: nested folders recurse, and any child
                // with another icon is registered as a leaf. The children's own check states are
                // not consulted, so ticking a folder selects every leaf below it.
                foreach (TreeNode childNode in node.Nodes)
                {
                    if (childNode.ImageIndex == 0)
                    {
                        AddNodesToList(childNode);
                    }
                    else
                    {
                        // Default values
                        string type = "text";
                        string sample_value = "";
                        // Example: FullPath "broker/plant/temp: 21.5" becomes "broker/plant/temp"
                        // before the host is trimmed.
                        string normalizedPath = RemoveTypeSuffix(childNode.FullPath);
                        string topic_name=null;
                        // The topic comes from the node's Tag when it has one; otherwise the
                        // node's path without the host is used as the topic.
                        if (childNode.Tag is Dictionary<string, object> tagDict && tagDict.ContainsKey("topic_name"))
                        {
                            topic_name = tagDict["topic_name"].ToString();
                        }
                        else
                        {
                            topic_name = RemoveCurrentHostName(normalizedPath);
                        }

                        if (!string.IsNullOrEmpty(topic_name)) this.TOPIC_LIST.Add(topic_name);


                        // Local dict for this leaf
                        Dictionary<string, string> tag = new Dictionary<string, string>();

                        if (childNode.Tag is Dictionary<string, object> tagMap && tagMap.ContainsKey("type"))
                            type = tagMap["type"].ToString();

                        if (childNode.Tag is Dictionary<string, object> tagSample && tagSample.ContainsKey("sample_value"))
                            sample_value = tagSample["sample_value"].ToString();

                        // The tag name, like the dictionary key below, is the path without the
                        // host, e.g. "plant/temp".
                        tag["name"] = RemoveCurrentHostName(normalizedPath);
                        tag["type"] = type;
                        tag["property"] = CommonVariables.DEFAULT_PROPERTY;
                        tag["format"] = CommonVariables.DEFAULT_FORMAT;
                        tag["nature"] = CommonVariables.DEFAULT_NATURE;
                        tag["sample_value"] = sample_value;

                        // Use the path without the host name as the dictionary key
                        string dictKey = RemoveCurrentHostName(normalizedPath);
                        if (!string.IsNullOrEmpty(dictKey))
                        {
                            // Ticking the same path again overwrites the entry with the current
                            // type and sample value.
                            SELECTED_TAGS[dictKey] = tag;
                        }
                    }
                }
            }
            // If this node itself represents a leaf (has a “value”),
            // treat it as a leaf as well.
            else if (node.ImageIndex == 1)
            {
                // A leaf that is ticked directly is registered with the same rules as a leaf found
                // inside a folder.
                string type = "text";
                string sample_value = "";
                string normalizedPath = RemoveTypeSuffix(node.FullPath);
                string topic_name = null;
                if (node.Tag is Dictionary<string, object> tagDict && tagDict.ContainsKey("topic_name"))
                {
                    topic_name = tagDict["topic_name"].ToString();
                }
                else
                {
                    topic_name = RemoveCurrentHostName(normalizedPath);
                }

                if (!string.IsNullOrEmpty(topic_name)) this.TOPIC_LIST.Add(topic_name);

                Dictionary<string, string> tag = new Dictionary<string, string>();

                if (node.Tag is Dictionary<string, object> tagMap && tagMap.ContainsKey("type"))
                    type = tagMap["type"].ToString();

                if (node.Tag is Dictionary<string, object> tagSample && tagSample.ContainsKey("sample_value"))
                    sample_value = tagSample["sample_value"].ToString();

                tag["name"] = RemoveCurrentHostName(normalizedPath);
                tag["type"] = type;
                tag["property"] = CommonVariables.DEFAULT_PROPERTY;
                tag["format"] = CommonVariables.DEFAULT_FORMAT;
                tag["nature"] = CommonVariables.DEFAULT_NATURE;
                tag["sample_value"] = sample_value;

                // An empty key, such as the host node's own path, is never stored.
                if (!string.IsNullOrEmpty(RemoveCurrentHostName(normalizedPath)))
                    SELECTED_TAGS[RemoveCurrentHostName(normalizedPath)] = tag;
            }

            // Remember check‐state so it survives tree rebuilds
            CHECK_STATE_DICT[node.Name] = node.StateImageIndex;

            // Strips the “: value” suffix from the last path segment
            string RemoveTypeSuffix(string fullPath)
            {
                // Only the last segment loses its ": value" part, cut at the first colon:
                // "broker/time: 12:30" becomes "broker/time".
                var segments = fullPath.Split(treeViewColumns.PathSeparator.ToCharArray());
                if (segments.Length != 0)
                {
                    int colonIndex = segments[segments.Length - 1].IndexOf(":");
                    if (colonIndex != -1)
                    {
                        segments[segments.Length - 1] = segments[segments.Length - 1].Substring(0, colonIndex).Trim();
                    }
                }
                return string.Join(treeViewColumns.PathSeparator, segments);
            }

            // Strips the leading host segment from a path
            string RemoveCurrentHostName(string path)
            {
                // Example with host "broker": "broker/plant/temp" gives "plant/temp", "broker"
                // gives an empty string, and a path not under the host is returned unchanged.
                string hostName = ConnectionObj.ContainsKey("host") ? ConnectionObj["host"].ToString() : "ROOT";
                if (path.StartsWith(hostName + treeViewColumns.PathSeparator))
                {
                    return path.Substring(hostName.Length + treeViewColumns.PathSeparator.Length);
                }
                else if (path == hostName)
                {
                    return string.Empty;
                }
                return path;
            }
        }

        // RECURSIVE METHOD TO REMOVE NODES FROM LIST
        public void RemoveNodesFromList(TreeNode node)
        {
            // If it’s a “container” (folder) node, handle each child:
            if (node.ImageIndex == 0)
            {
                // Mirrors AddNodesToList: folders recurse, and each other child loses its topic
                // occurrence, its SELECTED_TAGS entry and its stored tick.
                foreach (TreeNode childNode in node.Nodes)
                {
                    if (childNode.ImageIndex == 0)
                    {
                        // Still a folder: recurse
                        RemoveNodesFromList(childNode);
                    }
                    else
                    {
                        // The topic is worked out as in AddNodesToList, Tag first and host-trimmed
                        // path second, so the same string is removed that was added.
                        string topic_name = null;
                        if (childNode.Tag is Dictionary<string, object> tagDict && tagDict.ContainsKey("topic_name"))
                        {
                            topic_name = tagDict["topic_name"].ToString();
                        }
                        else
                        {
                            string normalizedPath = RemoveTypeSuffix(childNode.FullPath);
                            topic_name = RemoveCurrentHostName(normalizedPath);
                        }

                        if (!string.IsNullOrEmpty(topic_name) && TOPIC_LIST.Contains(topic_name))
                        {
                            TOPIC_LIST.Remove(topic_name);
                        }


                        // The key is the host-trimmed path without the value suffix, the same key
                        // AddNodesToList stored under.
                        string normalizedPath2 = RemoveTypeSuffix(childNode.FullPath);
                        string cleanedPath = RemoveCurrentHostName(normalizedPath2);
                        if (!string.IsNullOrEmpty(cleanedPath) && SELECTED_TAGS.ContainsKey(cleanedPath))
                        {
                            SELECTED_TAGS.Remove(cleanedPath);
                        }

                        // 3) Clear the checkbox state from the dictionary
                        //    (So that if the user re‐adds the same path later, we don’t force-check it).
                        if (CHECK_STATE_DICT.ContainsKey(childNode.FullPath))
                        {
                            // Only a path already present in CHECK_STATE_DICT is reset to 0; no
                            // new entry is made here.
                            CHECK_STATE_DICT[childNode.FullPath] = 0;
                        }
                    }
                }
            }

            // If it’s a “leaf” node, remove it directly:
            if (node.ImageIndex != 0 || node.Nodes.Count == 0)
            {
                // 1) Compute the same key under which it was added:
                //    First strip off any “: value” suffix from Text, then trim off the host.

                string topic_name = null;
                // This block runs for any node that is not a folder and also for a folder with no
                // children; a folder with children is handled only through the loop above.
                if (node.Tag is Dictionary<string, object> tagDict && tagDict.ContainsKey("topic_name"))
                {
                    topic_name = tagDict["topic_name"].ToString();
                }
                else
                {
                    string normalizedPath = RemoveTypeSuffix(node.FullPath);
                    topic_name = RemoveCurrentHostName(normalizedPath);
                }

                if (!string.IsNullOrEmpty(topic_name) && TOPIC_LIST.Contains(topic_name))
                {
                    TOPIC_LIST.Remove(topic_name);
                }

                string normalizedPath2 = RemoveTypeSuffix(node.FullPath);
                string cleanedPath2 = RemoveCurrentHostName(normalizedPath2);

                // 2) If that key exists in the dictionary, remove it:
                if (!string.IsNullOrEmpty(cleanedPath2) && SELECTED_TAGS.ContainsKey(cleanedPath2))
                {
                    SELECTED_TAGS.Remove(cleanedPath2);
                }

                // 3) Clear the checkbox state from the dictionary
                //    (So that if the user re‐adds the same path later, we don’t force-check it).
                if (CHECK_STATE_DICT.ContainsKey(node.FullPath))
                {
                    CHECK_STATE_DICT[node.FullPath] = 0;
                }

            }

            // Strips the “: value” suffix from every path segment
            string RemoveTypeSuffix(string fullPath)
            {
                // Trims a ": value" part from every segment, cut at each segment's first colon.
                // When only the last segment holds a colon this gives the same key as the helper
                // in AddNodesToList.
                var segments = fullPath.Split(treeViewColumns.PathSeparator.ToCharArray());
                for (int i = 0; i < segments.Length; i++)
                {
                    int colonIndex = segments[i].IndexOf(":");
                    if (colonIndex != -1)
                    {
                        segments[i] = segments[i].Substring(0, colonIndex).Trim();
                    }
                }
                return string.Join(treeViewColumns.PathSeparator, segments);
            }

            // Strips the leading host segment from a path
            string RemoveCurrentHostName(string path)
            {
                // Same host trimming as in AddNodesToList: host "broker" turns "broker/plant/temp"
                // into "plant/temp".
                string hostName = ConnectionObj.ContainsKey("host") ? ConnectionObj["host"].ToString() : "ROOT";
                if (path.StartsWith(hostName + treeViewColumns.PathSeparator))
                {
                    return path.Substring(hostName.Length + treeViewColumns.PathSeparator.Length);
                }
                else if (path == hostName)
                {
                    return string.Empty;
                }
                return path;
            }
        }

        // -----------------------------------------------------------------
        // Called whenever MQTT sends a message for a topic or subtopic key.
        // We want to see if that path exists in CommonVariables.SELECTED_TAGS.
        // If so, update the leaf node's Text to show "key: value".
        // -----------------------------------------------------------------
        private void UpdateLeafNodeIfSelected(string topic, string key, string value)
        {
            // Only paths already in CommonVariables.SELECTED_TAGS are refreshed; ticks made in
            // this dialog and not yet saved with Add are not looked at.
            if (CommonVariables.SELECTED_TAGS == null || CommonVariables.SELECTED_TAGS.Count == 0)
                return;

            // 1) Locate the host‐node at the top of the TreeView
            string hostName = ConnectionObj.ContainsKey("host")
                ? ConnectionObj["host"].ToString()
                : "ROOT";

            string fullPath;
            // The lookup key joins the trimmed topic and the JSON key with the tree's separator;
            // with an empty topic the key alone is used.
            if (!string.IsNullOrEmpty(key))
            {
                // e.g. topic = "/Production/Shift/", key = "Turn_Speed" ⇒ "Production/Shift/Turn_Speed"
                fullPath = topic.Trim('/');
                if (!string.IsNullOrEmpty(fullPath))
                    fullPath += treeViewColumns.PathSeparator + key;
                else
                    fullPath = key;
            }
            else
            {
                // e.g. plain text payload under topic "/Production/Shift23"
                fullPath = topic.Trim('/');
            }

            // The key must match a saved tag exactly; it has no host segment, matching how tags
            // are saved.
            if (!CommonVariables.SELECTED_TAGS.ContainsKey(fullPath))
                return; // This JSON‐path (or text‐topic) wasn’t previously selected

            // 2) Walk/find nodes under hostNode by splitting on '/'
            TreeNode rootNode = null;
            // No host node means no message has been shown and nothing was restored, so there is
            // nothing to update.
            if (treeViewColumns.Nodes.ContainsKey(hostName))
                rootNode = treeViewColumns.Nodes[hostName];

            if (rootNode == null)
                return;

            // Walks the saved path segment by segment from the host node; a missing segment stops
            // the update.
            var parts = fullPath.Split(treeViewColumns.PathSeparator.ToCharArray());
            TreeNodeCollection currentNodes = rootNode.Nodes;
            TreeNode currentNode = null;

            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                var matches = currentNodes.Find(part, false);
                if (matches.Length > 0)
                {
                    currentNode = matches[0];
                    currentNodes = currentNode.Nodes;
                }
                else
                {
                    return; // If any segment is missing, we can’t update
                }
            }
            // ─────────────────────────────────────────────────────────────────
            // 3) Only update if this leaf node is actually a leaf (ImageIndex == 1)
            if (currentNode != null && currentNode.ImageIndex == 1)
            {
                // Build the new Text exactly once:
                string newText;
                // A JSON key shows "key: value"; a plain payload shows the node's Name with the
                // payload, e.g. "Shift23: 7".
                if (!string.IsNullOrEmpty(key))
                {
                    // “key”: old behaviour (JSON object key)
                    newText = key + ": " + value;
                }
                else
                {
                    // “plain‐text”: just show the last segment of the topic + “: ” + payload
                    string topicKey = currentNode.Name;
                    newText = topicKey + ": " + value;
                }

                // 4) Only update the Text if it’s changed
                if (currentNode.Text != newText)
                {
                    // The message handler calls this from the MQTT thread, so the text change is
                    // marshalled to the UI thread when needed.
                    if (treeViewColumns.InvokeRequired)
                    {
                        treeViewColumns.Invoke((MethodInvoker)(() =>
                            currentNode.Text = newText
                        ));
                    }
                    else
                    {
                        currentNode.Text = newText;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the form loads: restores saved selections, then builds the MQTT client,
        /// attaches its handlers and connects. Being async void, a failure after the first await is
        /// not seen by the caller.
        /// </summary>
        private async void VTScada_TagsConfiguration_Load(object sender, EventArgs e)
        {
            // 2) If CommonVariables.MQTT_INFO already has a TOPIC_LIST and SELECTED_TAGS, rebuild tree:
            if (CommonVariables.MQTT_INFO.ContainsKey("TOPIC_LIST") && CommonVariables.SELECTED_TAGS != null && CommonVariables.SELECTED_TAGS.Count > 0)
            {
                // Restoring only happens when both saved topics and saved tags exist; the saved
                // topics are read as a List<string>.
                var topicList = CommonVariables.MQTT_INFO["TOPIC_LIST"] as List<string>;
                // The saved topics stay picked, so a save keeps them beside the new picks.
                TOPIC_LIST.AddRange(topicList);

                // The restored tree uses the same host node name that incoming messages will look
                // up.
                string hostName = ConnectionObj.ContainsKey("host") ? ConnectionObj["host"].ToString() : "ROOT";
                TreeNode rootNode = null;

                if (treeViewColumns.Nodes.ContainsKey(hostName))
                {
                    rootNode = treeViewColumns.Nodes[hostName];
                }
                else
                {
                    rootNode = new TreeNode(hostName) { Name = hostName, ImageIndex = 0, SelectedImageIndex = 0 };
                    treeViewColumns.Nodes.Add(rootNode);
                }

                // Each saved topic becomes one node directly under the host, named by the whole
                // topic string, so a topic such as "plant/line1" is a single node rather than two
                // nested ones.
                Dictionary<string, TreeNode> topicNodeDict = new Dictionary<string, TreeNode>();

                foreach (var topic in topicList)
                {
                    TreeNode topicNode = null;
                    if (rootNode.Nodes.ContainsKey(topic))
                    {
                        topicNode = rootNode.Nodes[topic];
                    }
                    else
                    {
                        topicNode = new TreeNode(topic) { Name = topic, ImageIndex = 0, SelectedImageIndex = 0 };
                        rootNode.Nodes.Add(topicNode);
                    }
                    topicNodeDict[topic] = topicNode;
                }

                // The timestamp column, e.g. "press-TIMESTAMP" for collection "press", is a saved
                // tag with no tree node and is skipped.
                string time_column = "";
                if (CommonVariables.EditGlobalDictionary.ContainsKey("collection"))
                {
                    time_column = CommonVariables.EditGlobalDictionary["collection"].ToString() + "-TIMESTAMP";
                }

                foreach (var tagKvp in CommonVariables.SELECTED_TAGS)
                {
                    string tagFullPath = tagKvp.Key; // e.g. TORVADOR_Topic/folder/folder/tag
                    if (tagFullPath != time_column)
                    {
                        // A tag is restored below the first saved topic it starts with, followed
                        // by the separator; a tag under no saved topic gets no node.
                        string matchedTopic = topicList.FirstOrDefault(topic => tagFullPath.StartsWith(topic + treeViewColumns.PathSeparator));

                        if (matchedTopic != null)
                        {
                            // Example: topic "plant/line1" and tag "plant/line1/temp" give tagPath
                            // "temp". A longer remainder such as "a/b" stays one node with that
                            // text.
                            string tagPath = tagFullPath.Substring(matchedTopic.Length + treeViewColumns.PathSeparator.Length);

                            TreeNode topicNode = topicNodeDict[matchedTopic];

                            if (topicNode != null && !string.IsNullOrEmpty(tagPath))
                            {
                                // Restored leaves carry no Tag, so a later tick derives their
                                // topic from the path.
                                TreeNode leafNode = new TreeNode(tagPath)
                                {
                                    Name = tagPath,
                                    ImageIndex = 1,
                                    SelectedImageIndex = 1,
                                    StateImageIndex = 1,
                                    Checked = true
                                };

                                // The leaf's FullPath is host/topic/tagPath, which equals host
                                // plus the saved key; button2_Click relies on this to find
                                // unticked restored tags.
                                topicNode.Nodes.Add(leafNode);
                                Console.WriteLine("Check" + leafNode.FullPath);
                                // Mark checked in our dictionary (for anything else you track via CHECK_STATE_DICT)
                                CHECK_STATE_DICT[leafNode.FullPath] = 1;
                                // The saved tag stays picked until the user unticks its leaf.
                                SELECTED_TAGS[tagFullPath] = tagKvp.Value;
                            }
                        }
                    }
                    
                }
            }

            // 4) Build MQTTnet client using ConnectionObj (host/port + optional username/password + TLS)
            var mqttFactory = new MqttFactory();
            // A new client is created on every load; DisconnectMqttClient disposes it when the
            // form closes.
            mqttClient = mqttFactory.CreateMqttClient();

            // topic_name holds the broker host here; both host and port must be in ConnectionObj
            // or these lines throw.
            string topic_name = ConnectionObj["host"].ToString();
            int port = Convert.ToInt32(ConnectionObj["port"]);

            // Determine if Advanced Auth (TLS) is enabled
            bool useTls = false;
            string certPath = null;
            string certPass = null;
            // advanced_auth has to be a boxed bool when present, since it is cast directly.
            if (ConnectionObj.ContainsKey("advanced_auth") && (bool)ConnectionObj["advanced_auth"])
            {
                useTls = true;
                // The client certificate path and password come from "pkx" and "pfxpassword";
                // either can be null.
                certPath = ConnectionObj.ContainsKey("pkx") ? ConnectionObj["pkx"].ToString() : null;
                certPass = ConnectionObj.ContainsKey("pfxpassword") ? ConnectionObj["pfxpassword"].ToString() : null;
            }

            // Every dialog uses the same client ID. Under MQTT a broker closes an existing session
            // when another connects with the same ID, so two clients with this ID cannot stay
            // connected to one broker at once.
            var mqttOptionsBuilder = new MqttClientOptionsBuilder()
                .WithClientId("MQTTExplorerClient")
                .WithTcpServer(topic_name, port)
                .WithCleanSession(true);

            // Add username/password if provided
            if (ConnectionObj.ContainsKey("username") && ConnectionObj["username"] != "")
            {
                // When a username is given, a "password" entry must also exist, as it is read
                // without a check.
                mqttOptionsBuilder = mqttOptionsBuilder.WithCredentials(
                    ConnectionObj["username"].ToString(),
                    ConnectionObj["password"].ToString()
                );
            }

            // Configure TLS if selected
            if (useTls)
            {
                // The certificate file is loaded when the dialog opens. A wrong path or password
                // is shown as an error here, and no connection is attempted.
                X509Certificate2 clientCert;
                try
                {
                    clientCert = new X509Certificate2(certPath, certPass);
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to read the client certificate. Check its path and password.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    // Returning here leaves the client created but never connected;
                    // DisconnectMqttClient then only disposes it.
                    return;
                }
                // Only TLS 1.2 is offered, and the broker's certificate chain and revocation state
                // are checked.
                mqttOptionsBuilder = mqttOptionsBuilder.WithTls(new MqttClientOptionsBuilderTlsParameters
                {
                    UseTls = true,
                    Certificates = new[] { clientCert },
                    SslProtocol = SslProtocols.Tls12,
                    // Leave these FALSE for real certificate validation:
                    AllowUntrustedCertificates = false,
                    IgnoreCertificateChainErrors = false,
                    IgnoreCertificateRevocationErrors = false
                });
            }

            var mqttOptions = mqttOptionsBuilder.Build();


            // 5) Attach handlers to subscribe & buffer incoming messages:
            try
            {
                // A) Default connected handler (replaced below)
                mqttClient.UseConnectedHandler(async connArgs =>
                {
                });

                // B) Handle any disconnection (optional)
                mqttClient.UseDisconnectedHandler(async disconnArgs =>
                {
                });
            }

            catch (MQTTnet.Exceptions.MqttProtocolViolationException ex)
            {
                MessageBox.Show("Check TLS config, port, and MQTT version.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

            List<string> topics_list = new List<string>();

            // Topic filters are taken only when "SelectedTopics" is a JArray; any other type
            // leaves the list empty and leads to the "#" subscription.
            if (ConnectionObj.ContainsKey("SelectedTopics") && ConnectionObj["SelectedTopics"] is JArray jArray)
            {
                topics_list = jArray.ToObject<List<string>>();
            }

            // Replaces the empty connected handler set above; the subscription is sent each time
            // the client connects.
            mqttClient.UseConnectedHandler(async conn =>
            {
                // The selected topic filters are used when there is at least one. With none, the
                // client subscribes to "#", which is every topic on the broker.
                if ( topics_list != null && topics_list.Count > 0)
                {
                    var subscribeOptions = new MqttClientSubscribeOptionsBuilder();
                    foreach (var topic in topics_list)
                    {
                        // All filters go into one subscribe request.
                        subscribeOptions.WithTopicFilter(topic);
                    }
                    await mqttClient.SubscribeAsync(subscribeOptions.Build());
                }
                else
                {
                    await mqttClient.SubscribeAsync(new MqttClientSubscribeOptionsBuilder().WithTopicFilter("#").Build());
                }
            });

            // Runs on the MQTT client's thread for every message, so every tree change goes
            // through Invoke, and the search text is read under its lock.
            mqttClient.UseApplicationMessageReceivedHandler(conn =>
            {
                string topic = conn.ApplicationMessage.Topic;
                byte[] p = conn.ApplicationMessage.Payload;
                // The payload is decoded as UTF-8 for search, display and buffering; the Sparkplug
                // parser below gets the raw bytes instead.
                string payload = Encoding.UTF8.GetString(p);
                // Only a JSON object counts as "json"; arrays and scalars are "int" or "text".
                string type = ParsePayloadType(payload);
                string searchCopy;
                lock (searchLock)
                {
                    searchCopy = this.Search_Value;
                }

                bool showTopic = false;

                // With a search text, a message is shown when the topic contains it, or else when
                // the flattened JSON or the raw payload does, all compared without regard to case.
                if (string.IsNullOrEmpty(searchCopy))
                {
                    showTopic = true;
                }
                else
                {
                    if (topic.IndexOf(searchCopy, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        showTopic = true;
                    }
                    else
                    {
                        if (type == "json")
                        {
                            try
                            {
                                // Flattening makes key names searchable too: searching "temp"
                                // matches {"temp": 21} even when the topic does not contain it.
                                var parsed = JToken.Parse(payload);
                                string flattenedPayload = FlattenJsonForSearch(parsed);
                                if (flattenedPayload.IndexOf(searchCopy, StringComparison.OrdinalIgnoreCase) >= 0)
                                    showTopic = true;
                            }
                            catch
                            {
                                // payload isn’t valid JSON, skip
                            }
                        }
                        else
                        {
                            if (payload.IndexOf(searchCopy, StringComparison.OrdinalIgnoreCase) >= 0)
                                showTopic = true;
                        }
                    }
                }

                // B) If topic or payload matches, continue to add node under treeViewColumns
                if (showTopic)
                {
                    // Topics starting with "spBv1.0/" (any case) are parsed as Sparkplug B before
                    // the JSON and text checks. The parsed dictionary becomes the child nodes, and
                    // its JSON serialisation is the value.
                    if (topic.StartsWith("spBv1.0/", StringComparison.OrdinalIgnoreCase))
                    {
                        // The parsed dictionary is passed as jsonKeys, so AddTopicToTreeView
                        // expands it; if it can't be turned into a JObject, only its top-level
                        // keys are shown.
                        var sparkplugDict = SparkplugBHelper.ParseSparkplugBPayload(p);

                        if (treeViewColumns.InvokeRequired)
                        {
                            treeViewColumns.Invoke((MethodInvoker)delegate ()
                            {
                                AddTopicToTreeView(topic,
                                        jsonKeys: sparkplugDict,
                                        value: JsonConvert.SerializeObject(sparkplugDict),
                                        type: "sparkplugb");
                            });
                        }
                        else
                        {
                            AddTopicToTreeView(topic,
                                        jsonKeys: sparkplugDict,
                                        value: JsonConvert.SerializeObject(sparkplugDict),
                                        type: "sparkplugb");
                        }
                    }
                    else if (type == "json")
                    {
                        // Returns the top-level properties of the object, or null when it can't be
                        // parsed.
                        var jsonKeys = IsJsonAndKeys(payload);
                        if (treeViewColumns.InvokeRequired)
                        {
                            treeViewColumns.Invoke((MethodInvoker)delegate ()
                            {
                                AddTopicToTreeView(topic, jsonKeys: jsonKeys, value: payload, type: "text");

                            });
                        }
                        else
                        {
                            AddTopicToTreeView(topic, jsonKeys: jsonKeys, value: payload, type: "text");
                        }
                        // Only top-level keys are checked; a nested object's key names a folder
                        // (icon 0), which UpdateLeafNodeIfSelected leaves alone.
                        if (jsonKeys != null)
                        {
                            foreach (var kvp in jsonKeys)
                            {
                                string key = kvp.Key;
                                string val = kvp.Value?.ToString() ?? "";
                                UpdateLeafNodeIfSelected(topic, key, val);
                            }
                        }
                    }
                    else
                    {
                        // Non-JSON payloads, including Sparkplug-free binary data decoded as text,
                        // become raw leaves under their topic.
                        if (treeViewColumns.InvokeRequired)
                        {
                            treeViewColumns.Invoke((MethodInvoker)delegate ()
                            {
                                AddTopicToTreeView(topic, jsonKeys: null, value: payload.ToString(), type: "text");
                                
                            });
                        }
                        else
                        {
                            AddTopicToTreeView(topic, jsonKeys: null, value: payload.ToString(), type: type);
                        }
                        // For plain text (type == "text" or “int”), update if topic+payload were selected
                        UpdateLeafNodeIfSelected(topic, null, payload);
                    }
                }

                // Always buffer every incoming message per topic
                lock (topicMessages)
                {
                    // Messages are buffered whether or not they passed the search filter.
                    if (!topicMessages.ContainsKey(topic))
                        topicMessages[topic] = new List<MessageEntry>();

                    topicMessages[topic].Add(new MessageEntry
                    {
                        Timestamp = DateTime.Now,
                        Payload = payload
                    });
                }
            });

            // A successful connect raises the connected handler, which sends the subscription;
            // messages arrive from then on.
            try
            {
                // 6) Asynchronously connect to the broker (this will fire the handlers above)
                await mqttClient.ConnectAsync(mqttOptions, System.Threading.CancellationToken.None);


            }
            catch (Exception e2)
            {
                // On failure the form stays open with only the restored tree, and no retry is
                // made.
                MessageBox.Show("Unable to connect to MQTT Host","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        // ────────────────────────── Helper: ParsePayloadType ──────────────────────────
        // Returns “json”, “int”, or “text” based on what’s in the payload string.
        private string ParsePayloadType(string payload)
        {
            // Try JSON first
            try
            {
                // Examples: "{\"a\":1}" gives "json", "42" gives "int", and "[1,2]" or "4.5" give
                // "text".
                var jo = JObject.Parse(payload);
                return "json";
            }
            catch {/* not JSON */}

            // Then try integer
            if (int.TryParse(payload, out _)) return "int";

            // Fallback
            return "text";
        }

        /// <summary>
        /// Parser for type check (Number or Text)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string parser(string value)
        {
            // Classifies a sample as "number" or "text". The float fallback uses the current
            // culture, so "3.14" or "3,14" may count as a number depending on it; "true" and ""
            // are "text".
            string result;
            int n1;
            float f1;
            if (int.TryParse(value.ToString(), out n1))
            {
                // Whole number, e.g. "123"
                result = "number";
            }
            else if (float.TryParse(value.ToString(), out f1))
            {
                // Decimal number, e.g. "3.14"
                result = "number";
            }
            else
            {
                result = "text";
            }
            return result;
        }

        /// <summary>
        /// Checks is the payload is a json or not
        /// </summary>
        /// <param name="payload"></param>
        /// <returns></returns>
        private Dictionary<string, object> IsJsonAndKeys(string payload)
        {
            // The values stay JTokens, so nested objects are kept whole for AddTopicToTreeView to
            // expand; arrays, scalars and invalid text all give null.
            try
            {
                JObject jsonObj = JObject.Parse(payload);
                Dictionary<string, object> keys = new Dictionary<string, object>();
                foreach (var prop in jsonObj.Properties())
                {
                    keys[prop.Name] = prop.Value;
                }
                return keys;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Checks whether the selected item is true or false
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewColumns_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Any AfterCheck raised while the handler is running returns here instead of
            // registering the same node twice.
            if (_suppressAfterCheck)
                return;

            try
            {
                _suppressAfterCheck = true;

                // A tick registers the node and stores 1 under its full path with the host, e.g.
                // "broker/plant/temp"; an untick undoes the registration and stores 0.
                if (e.Node.Checked)
                {
                    AddNodesToList(e.Node);
                    CHECK_STATE_DICT[e.Node.FullPath] = 1;
                }
                else
                {
                    RemoveNodesFromList(e.Node);
                    CHECK_STATE_DICT[e.Node.FullPath] = 0;
                }
            }
            finally
            {
                // The flag is cleared in finally so an exception in the list updates doesn't leave
                // later ticks ignored.
                _suppressAfterCheck = false;
            }
        }

        /// <summary>
        /// Saves the picked topics and tags and closes the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Copy all picked topics into CommonVariables.MQTT_INFO["TOPIC_LIST"]
            CommonVariables.MQTT_INFO["TOPIC_LIST"] = new List<string>(TOPIC_LIST);

            // Copy TLS/cert info (if present)
            if (ConnectionObj.ContainsKey("advanced_auth") && (bool)ConnectionObj["advanced_auth"])
            {
                // The TLS entries copied here come from the "cert", "ca" and "key" settings, which
                // are separate from the "pkx" file used to connect.
                CommonVariables.MQTT_INFO["tls"] = true;
                CommonVariables.MQTT_INFO["cert"] = ConnectionObj.ContainsKey("cert") ? ConnectionObj["cert"].ToString() : null;
                CommonVariables.MQTT_INFO["ca"] = ConnectionObj.ContainsKey("ca") ? ConnectionObj["ca"].ToString() : null;
                CommonVariables.MQTT_INFO["key"] = ConnectionObj.ContainsKey("key") ? ConnectionObj["key"].ToString() : null;
            }

            // Finally, ensure all picked SELECTED_TAGS are in the global dictionary
            if (SELECTED_TAGS.Keys.Count > 0)
            {
                // A saved tag whose restored leaf was unticked leaves the global selection.
                string hostName = ConnectionObj.ContainsKey("host") ? ConnectionObj["host"].ToString() : "ROOT";
                // Each saved key is checked under the host-prefixed path its restored leaf has;
                // e.g. "plant/temp" with host "broker" is looked up as "broker/plant/temp" and
                // dropped when stored as 0. Saved tags never shown in this dialog are kept.
                foreach (string key in CommonVariables.SELECTED_TAGS.Keys.ToList())
                    if (CHECK_STATE_DICT.TryGetValue(hostName + treeViewColumns.PathSeparator + key, out int state) && state == 0)
                        CommonVariables.SELECTED_TAGS.Remove(key);
                // New picks are added; a key already saved keeps its stored value.
                foreach (var kvp in SELECTED_TAGS)
                {
                    if (!CommonVariables.SELECTED_TAGS.ContainsKey(kvp.Key))
                    {
                        CommonVariables.SELECTED_TAGS[kvp.Key] = kvp.Value;
                    }
                }
                // Closing raises FormClosed, which disconnects and disposes the MQTT client.
                CHECK_STATE_DICT = new Dictionary<string, int>();
                this.Close();
            }
            else
            {
                // If nothing is selected, warn the user and keep the form open
                MessageBox.Show("Please select at least one tag to create datasource.", "No tag selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The topic list and TLS settings have already been written to MQTT_INFO when this
                // warning is shown.
                return;
            }

        }

        /// <summary>
        /// Applies the search text both to the tree shown now and, through Search_Value, to
        /// messages that arrive later.
        /// </summary>
        private void buttonRefreshConnectors_Click(object sender, EventArgs e)
        {
            // 1) capture the search text once, so it doesn’t change mid-scan
            string currentSearchValue;
            lock (searchLock)
            {
                this.Search_Value = textBoxSearchBox.Text.Trim();
                currentSearchValue = this.Search_Value;
            }

            // 2) collect all matches (no UI updates yet)
            var matches = new List<SearchMatch>();
            // Collection and rebuild happen inside BeginUpdate/EndUpdate so the tree redraws once.
            treeViewColumns.BeginUpdate();
            CollectMatches(treeViewColumns.Nodes, currentSearchValue, ref matches);
            this._lastSearchMatches = matches;
            // The tree is rebuilt only from the matching leaves; rebuilt leaves lose their check
            // state and keep only type and sample value in their Tag. With an empty search every
            // leaf is kept.
            treeViewColumns.Nodes.Clear();
            foreach (var m in this._lastSearchMatches)
            {
                this.AddTopicPathWithPayloadToTree(treeViewColumns.Nodes, m.Topic, m.Payload);
            }
            treeViewColumns.EndUpdate();
            // Only the top-level nodes are expanded, which shows the host node's children.
            foreach (TreeNode n in treeViewColumns.Nodes)
            {
                n.Expand();
            }
            
        }

        /// <summary>
        /// Example: path "broker/plant/temp" with payload "21.5" gives broker &gt; plant &gt;
        /// "temp: 21.5". An existing node of the same Name is reused, so a repeated path keeps its
        /// first payload.
        /// </summary>
        private void AddTopicPathWithPayloadToTree(TreeNodeCollection nodes, string topicPath, string payload)
        {
            var parts = topicPath.Split(treeViewColumns.PathSeparator.ToCharArray());
            TreeNode currentNode = null;

            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];

                // Find existing child node with this name
                var found = nodes.Find(part, false);
                if (found.Length > 0)
                {
                    currentNode = found[0];
                }
                else
                {
                    currentNode = new TreeNode(part) { Name = part };

                    // If it's the last segment, create a leaf with the payload
                    if (i == parts.Length - 1)
                    {
                        // Only a newly made last segment becomes a leaf; a segment that already
                        // exists keeps its icon and text.
                        currentNode.ImageIndex = 1;
                        currentNode.SelectedImageIndex = 1;
                        currentNode.Text = part + ": " + payload; // Display the payload
                        currentNode.Tag = new Dictionary<string, object>
                        {
                            { "type", parser(payload.ToString()) },
                            { "sample_value", payload.ToString() }
                        };
                    }
                    else
                    {
                        currentNode.ImageIndex = 0;
                        currentNode.SelectedImageIndex = 0;
                    }

                    nodes.Add(currentNode);
                }

                // Move down one level
                nodes = currentNode.Nodes;
            }
        }

        /// <summary>
        /// One matching leaf: its full path before the last colon and the text after it.
        /// </summary>
        private class SearchMatch
        {
            public string Topic;
            public string Payload;
        }

        /// <summary>
        /// Walks the tree depth first; a node with no children counts as a leaf here, whatever its
        /// icon.
        /// </summary>
        private static void CollectMatches(TreeNodeCollection nodes, string currentSearchValue, ref List<SearchMatch> matches)
        {
            foreach (TreeNode child in nodes)
            {
                //
                // If this node has children, recurse (so that we examine leaves at any depth).
                // If it’s a leaf (no children), check its text + its Topic.
                //
                if (child.Nodes.Count == 0)
                {
                    // FullPath joins the node texts, so the leaf's "name: value" text ends up at
                    // the end of the path.
                    string fullPath = child.FullPath;     // e.g. "A/B/1: 11"
                    string payload = string.Empty;        // text after “: ”
                    string topic = fullPath;              // path before “: ”

                    // The split is on the last colon of the whole full path. For example,
                    // "host/A/B/temp: 21.5" gives topic "host/A/B/temp" and payload "21.5". A leaf
                    // whose text has no ": value" part keeps its whole path and an empty payload.
                    int lastColon = fullPath.LastIndexOf(':');
                    if (lastColon != -1 && (lastColon + 1) < fullPath.Length)
                    {
                        topic = fullPath.Substring(0, lastColon).Trim();
                        payload = fullPath.Substring(lastColon + 1).Trim();
                    }

                    bool showNode = false;
                    if (string.IsNullOrEmpty(currentSearchValue))
                    {
                        showNode = true;
                    }
                    else
                    {
                        if (topic.IndexOf(currentSearchValue, StringComparison.OrdinalIgnoreCase) >= 0)
                            showNode = true;
                        else if (payload.IndexOf(currentSearchValue, StringComparison.OrdinalIgnoreCase) >= 0)
                            showNode = true;
                    }

                    if (showNode)
                    {
                        // When one leaf matches, all its siblings are added as well, and then the
                        // leaf itself is added again. The duplicate matches are harmless, because
                        // AddTopicPathWithPayloadToTree reuses a node that already has the same
                        // Name. The siblings are the nodes being scanned, which for a top-level
                        // leaf are the tree's own nodes. A folder sibling is added through all of
                        // its leaves.
                        foreach (TreeNode nodeChild in nodes) {
                            if (nodeChild.Nodes.Count > 0)
                            {
                                // A folder sibling is walked with an empty search, so all of its
                                // leaves are added.
                                CollectMatches(nodeChild.Nodes, string.Empty, ref matches);
                                continue;
                            }
                            string fullPath2 = nodeChild.FullPath;     // e.g. "A/B/1: 11"
                            string payload2 = string.Empty;        // text after “: ”
                            string topic2 = fullPath2;             // path before “: ”

                            int lastColon2 = fullPath2.LastIndexOf(':');
                            if (lastColon2 != -1 && (lastColon2 + 1) < fullPath2.Length)
                            {
                                topic2 = fullPath2.Substring(0, lastColon2).Trim();
                                payload2 = fullPath2.Substring(lastColon2 + 1).Trim();
                            }
                            matches.Add(new SearchMatch
                            {
                                Topic = topic2,   // remove trailing “: payload”
                                Payload = payload2  // everything after “: ”
                            });
                        } 
                        matches.Add(new SearchMatch
                        {
                            Topic = topic,   // remove trailing “: payload”
                            Payload = payload  // everything after “: ”
                        });
                    }
                }
                else
                {
                    // Not a leaf—dive into its children
                    CollectMatches(child.Nodes, currentSearchValue, ref matches);
                }
            }
        }
        // ────────────────────────── Helper: FlattenJsonForSearch ──────────────────────────
        // Recursively turn a JToken into one big string by gathering:
        //    ► JProperty names
        //    ► every scalar value (as a plain string)
        // Example: for { "abc": { "name": "hello", "age": 21 }, "Xvy": 23 },
        // this will produce “abc name hello age 21 Xvy 23”
        private string FlattenJsonForSearch(object obj)
        {
            // The JToken cases are tested before the general dictionary and sequence cases;
            // anything else falls back to its ToString.
            if (obj == null) return string.Empty;

            // If it’s a JSON‐scalar (string, number, boolean, null), just return its text
            if (obj is JValue jv)
                return jv.ToString();

            // If it’s a JSON object, concatenate each “Key Flattened(Value)”
            if (obj is JObject jo)
                return string.Join(" ",
                       jo.Properties().Select(p =>
                           p.Name + " " + FlattenJsonForSearch(p.Value)
                       ));

            // If it’s a JSON array, concatenate each element
            if (obj is JArray ja)
                return string.Join(" ", ja.Select(el => FlattenJsonForSearch(el)));

            // If it’s an IDictionary<string,object>
            if (obj is IDictionary<string, object> dict)
                return string.Join(" ",
                       dict.Select(kv => kv.Key + " " + FlattenJsonForSearch(kv.Value)));

            // If it’s an IEnumerable<…>
            if (obj is IEnumerable<object> seq)
                return string.Join(" ", seq.Select(x => FlattenJsonForSearch(x)));

            // Fallback: convert any other object to its ToString()
            return obj.ToString();
        }

        /// <summary>
        /// Clears the filter for messages that arrive from now on; the tree already shown is not
        /// rebuilt.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            textBoxSearchBox.Clear();
            Search_Value = string.Empty;
        }

        /// <summary>
        /// One buffered message: its receive time from DateTime.Now and its UTF-8 decoded payload.
        /// </summary>
        private class MessageEntry
        {
            public DateTime Timestamp { get; set; }
            public string Payload { get; set; }
        }


        /// <summary>
        /// Runs on FormClosed. It disconnects only a connected client, then disposes it and clears
        /// the field so a later call does nothing.
        /// </summary>
        public async void DisconnectMqttClient(object sender, FormClosedEventArgs e)
        {
            if (mqttClient != null)
            {
                try
                {
                    if (mqttClient.IsConnected)
                    {
                        await mqttClient.DisconnectAsync();
                    }
                    mqttClient.Dispose();
                    mqttClient = null;
                }
                catch (Exception ex)
                {
                    // An error during disconnect or dispose is reported, and the field then still
                    // refers to that client.
                    MessageBox.Show("Error disconnecting MQTT client","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }
    }
}
