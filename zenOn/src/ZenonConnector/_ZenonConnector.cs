/*
 * Bridges a zenOn runtime to MongoDB. Static alarm and CEL event handlers turn each AlarmItem or
 * CelItem into a BsonDocument and push it onto one of four concurrent queues. The endless loops
 * insert_alarm and insert_event drain those queues into collections of the analyse_db database,
 * choosing the collection per project through Project_AlarmCollection and Project_EventCollection.
 * Alarm-come records are inserted; gone and acknowledge records update the stored come record
 * found by variable, alarm text and come time. CreateMetadata builds JSON data-source descriptions
 * for qualifying archives and for fixed alarm, event and online-variable tables. The project maps
 * and Project_List must be filled before items arrive, because every lookup indexes them directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Set = Properties.Setting;
using System.Text.RegularExpressions;
using zenOn;
using System.IO;
using System.Collections.Concurrent;
using MongoDB.Driver;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using System.Diagnostics;
using Newtonsoft.Json;

namespace ZenonConnector
{
    partial class _ZenonConnector
    {
        private IApplication ZenApp;
        /// <summary>
        /// Online-variable container that CreateMetadata reads for the "Online Variables" table;
        /// when it is null, that table gets a single placeholder column instead of one column per
        /// variable.
        /// </summary>
        private OnlineVariable obOnlineVar;
        /// <summary>
        /// Receives one entry per online-variable change from ObOnlineVar_VariableChange, keyed by
        /// the variable name.
        /// </summary>
        private IniFile iniFile;
        public string METADATAS = "metadatas";
        /// <summary>
        /// Fixed 100 slots indexed by archive position in MarcroZenOnArchiveFilter, so only archive
        /// indices 0 to 99 fit.
        /// </summary>
        BackgroundWorker[] worker = new BackgroundWorker[100];
        /// <summary>
        /// insert_event takes a parameter with this same name, which hides this static field inside
        /// that method.
        /// </summary>
        public static string EventCollectionName = "";
        public Dictionary<string, object> VariableData = new Dictionary<string, object>();

        /// <summary>
        /// Records an alarm's come transition as a document with type "Came" and queues it for
        /// insert_alarm, which inserts it as a new record. Later gone and acknowledge documents
        /// find this record through Variable, AlarmText and TimeComes_EP, so these three fields
        /// together identify one alarm occurrence.
        /// </summary>
        public static void AlmComesHandler(AlarmItem objItem)
        {
            BsonDocument document = new BsonDocument();

            document.Add("AlarmText", objItem.Text);
            // SpecifyKind only relabels the value as UTC and does not shift the clock reading, so
            // the stored instant is exactly the time objItem reports, marked as UTC.
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Timecomes, DateTimeKind.Utc));
            // The _EP field holds the same instant converted by TimeConversion.SystemToZenOn; the
            // gone and acknowledge updates match on this field by exact equality.
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Timecomes, DateTimeKind.Utc)));
            document.Add("Variable", objItem.Variable().Name);
            document.Add("AlarmValue", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("type", "Came");
            // insert_alarm uses this project name as the key into Project_AlarmCollection to pick
            // the target collection.
            document.Add("Project", objItem.Projectname);
          
            // Enqueue does not block; insert_alarm takes at most one item from this queue per 100
            // ms pass, so it drains roughly ten come records per second.
            _alarm_come_queue.Enqueue(document);
        }

        /// <summary>
        /// Builds the gone record. It also carries TimeComes and TimeComes_EP so that insert_alarm
        /// can find the earlier "Came" record and set TimeGoes on it, rather than inserting a
        /// separate document.
        /// </summary>
        public static void AlarmGoesHandler(AlarmItem objItem)
        {
            BsonDocument document = new BsonDocument();
            document.Add("AlarmText", objItem.Text);
            document.Add("TimeGoes", DateTime.SpecifyKind(objItem.Timegoes, DateTimeKind.Utc));
            document.Add("TimeGoes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Timegoes, DateTimeKind.Utc)));
            document.Add("Variable", objItem.Variable().Name);
            document.Add("AlarmValue", objItem.Value);
            document.Add("Username", objItem.User);
            // insert_alarm copies this type into the stored record, so the record's type reflects
            // its latest transition.
            document.Add("type", "Gone");
            document.Add("Project", objItem.Projectname);
            // This come time must equal the TimeComes_EP stored by AlmComesHandler for the same
            // occurrence; otherwise insert_alarm finds no record and drops this document.
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Timecomes, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Timecomes, DateTimeKind.Utc)));

            _alarm_gone_queue.Enqueue(document);
        }

        /// <summary>
        /// Builds the acknowledge record with type "Acknowledge". Like the gone record, it carries
        /// the come time so that insert_alarm can update the matching stored record with
        /// TimeAcknowledged instead of inserting a new document.
        /// </summary>
        public static void AlarmAcknoHandler(AlarmItem objItem)
        {
            BsonDocument document = new BsonDocument();
            document.Add("AlarmText", objItem.Text);
            document.Add("TimeAcknowledged", DateTime.SpecifyKind(objItem.TimeAcknowledged, DateTimeKind.Utc));
            document.Add("TimeAcknowledged_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.TimeAcknowledged, DateTimeKind.Utc)));
            document.Add("Variable", objItem.Variable().Name);
            document.Add("AlarmValue", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("type", "Acknowledge");
            document.Add("Project", objItem.Projectname);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Timecomes, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Timecomes, DateTimeKind.Utc)));
           
            // If no stored record matches, insert_alarm dequeues and discards this
            // acknowledgement.
            _alarm_ackn_queue.Enqueue(document);
        }

        /// <summary>
        /// CEL event handler for the project at position 0. CelItemHandler1 to CelItemHandler9 are
        /// identical except for the Project_List index they read. Each handler must be attached to
        /// the project at its position, and Project_List must hold at least N+1 entries when
        /// handler N fires, or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public static void CelItemHandler(CelItem objItem)
        {
          
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            // The project is taken from the list position, not from the CelItem; insert_event then
            // resolves it through Project_EventCollection.
            document.Add("Project", Project_List[0].ToString());
     
            // All ten handlers share this one queue; insert_event tells the events apart only by
            // their Project field.
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Same as CelItemHandler, but tags events with the project at position 1.
        /// </summary>
        public static void CelItemHandler1(CelItem objItem)
        {
            
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            document.Add("Project", Project_List[1].ToString());
           
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Same as CelItemHandler, but tags events with Project_List[2].
        /// </summary>
        public static void CelItemHandler2(CelItem objItem)
        {
            
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            document.Add("Project", Project_List[2].ToString());
           
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Same as CelItemHandler, but tags events with Project_List[3].
        /// </summary>
        public static void CelItemHandler3(CelItem objItem)
        {
           
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            document.Add("Project", Project_List[3].ToString());
         
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Same as CelItemHandler, but tags events with Project_List[4].
        /// </summary>
        public static void CelItemHandler4(CelItem objItem)
        {
            
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            document.Add("Project", Project_List[4].ToString());
          
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Same as CelItemHandler, but tags events with Project_List[5].
        /// </summary>
        public static void CelItemHandler5(CelItem objItem)
        {
           
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            document.Add("Project", Project_List[5].ToString());
            
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Same as CelItemHandler, but tags events with Project_List[6].
        /// </summary>
        public static void CelItemHandler6(CelItem objItem)
        {
           
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            document.Add("Project", Project_List[6].ToString());
         
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Same as CelItemHandler, but tags events with Project_List[7].
        /// </summary>
        public static void CelItemHandler7(CelItem objItem)
        {
           
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            document.Add("Project", Project_List[7].ToString());
      
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Same as CelItemHandler, but tags events with Project_List[8].
        /// </summary>
        public static void CelItemHandler8(CelItem objItem)
        {
           
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            document.Add("Project", Project_List[8].ToString());
    
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Last of the ten handlers, covering Project_List[9]; a project at position 10 or later
        /// has no handler here.
        /// </summary>
        public static void CelItemHandler9(CelItem objItem)
        {
           
            BsonDocument document = new BsonDocument();
            document.Add("Event_Text", objItem.Text);
            document.Add("TimeComes", DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc));
            document.Add("TimeComes_EP", TimeConversion.SystemToZenOn(DateTime.SpecifyKind(objItem.Time, DateTimeKind.Utc)));
            document.Add("Value", objItem.Value);
            document.Add("Username", objItem.User);
            document.Add("VariableName", objItem.VariableName);
            document.Add("Project", Project_List[9].ToString());
            
            _event_queue.Enqueue(document);
        }

        /// <summary>
        /// Producer/consumer queues: the static handlers enqueue, insert_alarm drains the three
        /// alarm queues and insert_event the event queue. Items are typed as object, so the
        /// consumers rebuild a BsonDocument by rendering each item to text and parsing it again.
        /// </summary>
        static private ConcurrentQueue<object> _alarm_come_queue = new ConcurrentQueue<object>();
        static private ConcurrentQueue<object> _alarm_gone_queue = new ConcurrentQueue<object>();
        static private ConcurrentQueue<object> _alarm_ackn_queue = new ConcurrentQueue<object>();
        static private ConcurrentQueue<object> _event_queue = new ConcurrentQueue<object>();
        /// <summary>
        /// Maps a project name to its alarm collection name. insert_alarm indexes it directly, so a
        /// project missing from the map throws KeyNotFoundException, and the already dequeued
        /// document is lost.
        /// </summary>
        static private Dictionary<string, object> Project_AlarmCollection = new Dictionary<string, object>();
        /// <summary>
        /// Maps a project name to its event collection name; insert_event indexes it directly with
        /// the same effect for a missing project.
        /// </summary>
        static private Dictionary<string, object> Project_EventCollection = new Dictionary<string, object>();

        /// <summary>
        /// Built once during static initialization from the settings: the configured Mongo URI, a
        /// slash, then the configured db value.
        /// </summary>
        public static string connectionString = Set.Default.MonngoString + "/" + Set.Default.db.ToString();
        /// <summary>
        /// One client is shared by all instances. Static field initializers in a file run in
        /// textual order, so connectionString is already set when this line runs.
        /// </summary>
        private static IMongoClient client = new MongoClient(connectionString);

        /// <summary>
        /// The target database is always analyse_db, named here explicitly, whatever database
        /// segment the connection string carries.
        /// </summary>
        private static IMongoDatabase database = client.GetDatabase("analyse_db");
        /// <summary>
        /// Project names in handler order: the entry at position N is the project that
        /// CelItemHandlerN writes into each event's Project field.
        /// </summary>
        public static List<string> Project_List = new List<string>();

        /// <summary>
        /// Turns a semicolon-separated list of GUID strings into a semicolon-separated list of
        /// equipment group names taken from EquipmentModelHelper._EquipmentModelGroups. GUIDs that
        /// are not in the map are skipped. For example, "g1;g2;g3" where only g1 and g3 are known
        /// gives "name1;name3". Every segment must parse as a GUID; an empty segment, such as one
        /// left by a trailing semicolon, makes new Guid throw FormatException.
        /// </summary>
        private string GetEquipmentGroupStringByGuids(string pEquipmentGroupGuids)
        {
            if (string.IsNullOrEmpty(pEquipmentGroupGuids))
                return string.Empty;

            string[] zEquipmentGroupIdList = pEquipmentGroupGuids.Split(';');
            string zEquipmentGroupNameList = string.Empty;

            int zIterator = 0;
            foreach (string idGuidString in zEquipmentGroupIdList)
            {
                string zEquipmentGroupName;
                // On a miss, TryGetValue sets the out string to null, which the next check uses to
                // skip that GUID.
                EquipmentModelHelper._EquipmentModelGroups.TryGetValue(new Guid(idGuidString), out zEquipmentGroupName);
                if (zEquipmentGroupName != null)
                {
                    // zIterator counts the names already appended, so a separator goes only
                    // between names and never before the first one.
                    if (zIterator > 0)
                        zEquipmentGroupNameList += ";";
                                                
                    zEquipmentGroupNameList += zEquipmentGroupName;
                    zIterator += 1;
                }
            }
            return zEquipmentGroupNameList;
        }

        /// <summary>
        /// Starts one background logging worker per archive whose name is a key in metadata. The
        /// parameter list is read by position in DoWork and _DataLogger: [0] archive index, [1]
        /// project, [2] archive count, [3] ArchiveCollectionNames, [4] that archive's metadata
        /// entry.
        /// </summary>
        [Obsolete]
        public void MarcroZenOnArchiveFilter(IProject Prj, Dictionary<string, object> ArchiveCollectionNames, Dictionary<string, object> metadata)
        {
        
            for (int i = 0; i < Prj.Archives().Count; i++)
            {
                List<object> parameters = new List<object>();
                parameters.Add(i);
                parameters.Add(Prj);
                parameters.Add(Prj.Archives().Count);
                parameters.Add(ArchiveCollectionNames);
               
                    Console.WriteLine(Prj.Archives().Item(i).Name);
                    if (metadata.ContainsKey(Prj.Archives().Item(i).Name))
                    {
                    // The fifth parameter is added only for archives found in metadata; archives
                    // without an entry get no worker.
                    parameters.Add(metadata[Prj.Archives().Item(i).Name]);
                    worker[i] = new BackgroundWorker();
                    worker[i].DoWork += new DoWorkEventHandler(DoWork);
                    // BackgroundWorker runs DoWork on a thread-pool thread, so this call returns
                    // immediately.
                    worker[i].RunWorkerAsync(parameters);
                    // Each started worker adds one second before the next archive is examined;
                    // with three matching archives the method returns after about three seconds.
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Worker body that never returns. Every 10 seconds it hands the parameter list to
        /// _DataLogger.LogData and passes the returned sendingOrder into the next call, starting
        /// from 0.
        /// </summary>
        [Obsolete]
        public void DoWork(object sender, DoWorkEventArgs e)
        {
            int sendingOrder = 0;
            _DataLogger log = new _DataLogger();
            while (true)
            {
                List<object> genericlist = e.Argument as List<object>;
                IProject Prj = (IProject)genericlist[1];
                sendingOrder = log.LogData(genericlist, Prj, sendingOrder);
                Thread.Sleep(10000);
            }
        }

        /// <summary>
        /// Builds data-source description JSON for a project. For each archive it queries the last
        /// 30 seconds of data to classify the archive. For every archive not classified "none", it
        /// clears the archive's filters and builds a column list from the archive's variables. It
        /// then builds descriptions for six fixed tables: four alarm tables, one event table and
        /// one online-variable table.
        /// </summary>
        public void CreateMetadata(IProject Prj)
        {

#region Archive                        
            try
            {
               
                // The project name serves as dbname in every description built below.
                string DBName = Prj.Name;
                string path = "Zenon";
                List<string> output = new List<string>();
                String isMetaData = "";

                for (int i = 0; i < Prj.Archives().Count; i++)
                {

                    string BatchType = "";
                    IArchive archive = Prj.Archives().Item(i);
                    // A new filter covering every variable of the archive. A variable that fails
                    // to add is logged to ErrorLog.txt and left out, so the query still runs with
                    // the others.
                    IArchiveFilter af = archive.ArchiveFilters().CreateArchiveFilter();
                    for (int x = 0; x < archive.ArchiveVariables().Count; x++)
                    {
                        try
                        {
                            af.AddArchiveVariable(archive.ArchiveVariables().Item(x));
                        }
                        catch (Exception ex)
                        {
                            WriteToFile(archive.ArchiveVariables().Item(x).Name + "_MetaData " + ex.ToString(), "ErrorLog.txt");
                        }
                    }

                    // The window is the last 30 seconds of local time, converted to zenOn time for
                    // the filter.
                    af.StartTime = TimeConversion.SystemToZenOn(DateTime.Now.AddSeconds(-30));
                    af.EndTime = TimeConversion.SystemToZenOn(DateTime.Now);

                    IArchiveFilterVariables queryResult = af.Query();
                    if (queryResult.Count > 0)
                    {
                      
                        for (int m = 0; m < queryResult.Count; m++)
                        {
                          
                            // Each result overwrites BatchType, so the classification of the last
                            // queried item decides. With no results, BatchType stays empty, which
                            // is not "none", so the archive still gets a description.
                            BatchType = new _DataLogger().IsBatchArchive(queryResult.Item(m));
                        }
                    }

                    // Archives classified "none" get no filter cleanup and no description.
                    if (BatchType != "none")
                    {
                        IArchiveFilters FildersList = Prj.Archives().Item(i).ArchiveFilters();

                        // Deleting from the highest index down keeps the remaining lower indices
                        // valid while the collection shrinks.
                        for (int j = FildersList.Count - 1; j >= 0; j--)
                        {
                            FildersList.DeleteArchiveFilter(j);
                        }

                        try
                        {
                            List<BsonDocument> ColumnInfo = new List<BsonDocument>();
                            if (archive.ArchiveVariables().Count > 0)
                            {
                                for (int k = 0; k < archive.ArchiveVariables().Count; k++)
                                {
                                    string type = "";

                                    // Column types come from substring tests on the zenOn data
                                    // type name, checked in this order: STRING gives text, BOOL
                                    // gives bool, DATE gives time, anything else gives number. A
                                    // name containing both STRING and DATE therefore maps to text.
                                    if (archive.ArchiveVariables().Item(k).Variable().DataType.ToString().Contains("STRING"))
                                    {
                                        type = "text";
                                    }
                                    else if (archive.ArchiveVariables().Item(k).Variable().DataType.ToString().Contains("BOOL"))
                                    {
                                        type = "bool";
                                    }
                                    else if (archive.ArchiveVariables().Item(k).Variable().DataType.ToString().Contains("DATE"))
                                    {
                                        type = "time";
                                    }
                                    else
                                    {
                                        type = "number";
                                    }


                                    // Column names drop backslashes, dollar signs and dots, so a
                                    // variable named Line.Tank$1 becomes LineTank1. The name is
                                    // inserted into the JSON unescaped; if parsing fails, the
                                    // catch below logs the error and skips this archive's
                                    // description.
                                    string ArchiveItem = "{\"name\" : \"" + Regex.Replace(Regex.Replace(Regex.Replace(archive.ArchiveVariables().Item(k).Name, @"\\", ""), @"[$]", ""), @"\.", "") + "\", " +
                                    "\"type\" : \"" + type + "\", " +
                                    "\"property\" : \"none\"," +
                                    "\"format\":\"none\"," +
                                    "\"isMatchColumn\" : false, " +
                                    "\"isUniqueTimeColumn\" : false, " +
                                    "\"isenddate\" : false, " +
                                    "\"isstartdate\" : false }";
                                    ColumnInfo.Add(BsonDocument.Parse(ArchiveItem));
                                }
                                // A Time column is always appended after the variable columns, but
                                // only when the archive has variables.
                                ColumnInfo.Add(BsonDocument.Parse(
                                     "{\"name\" : \"Time\", " +
                                    "\"type\" : \"time\", " +
                                    "\"property\" : \"none\"," +
                                    "\"format\":\"none\"," +
                                    "\"isMatchColumn\" : false, " +
                                    "\"isUniqueTimeColumn\" : false, " +
                                    "\"isenddate\" : false, " +
                                    "\"isstartdate\" : false }"));
                            }
                            else
                                ColumnInfo.Add(BsonDocument.Parse("{\"\":\"\"}"));

                            // The id combines the current time, cut to whole seconds by the
                            // format-and-parse round trip and converted to zenOn time, with the
                            // archive index i, so archives handled within the same second still
                            // get distinct ids. The collection is BatchType, a dash and the
                            // archive name; for type X and archive A1 that gives "X-A1". NumberInt
                            // and ISODate are MongoDB shell syntax.
                            string ArchiveItems = "{\"datatype\" : \"db\",\"requesttype\" : \"data\"," +
                                    "\"id\" : \"data-source-" + ((TimeConversion.SystemToZenOn(DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))) + i).ToString() + "\", " +
                                    "\"type\":\"" + BatchType + "\", " +
                                    "\"clientip\" : \"localhost\", " +
                                    "\"conf\" : {" +
                                    "\"path\" : \"" + path + "\"," +
                                    "\"collection\" : \"" + BatchType + "-" + archive.Name + "\"," +
                                    "\"dbname\" : \"" + DBName + "\", " +
                                    "\"table\" : \"" + archive.Name + "\", " +
                                    "\"columninfo\" : [\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t" +
                                    string.Join(",", ColumnInfo.Select(x => x.ToString()).ToArray()) +
                                    "\n\t\t\t\t\t\t\t\t\t\t\t\t\t]\n\t\t\t\t\t\t\t\t\t\t}," +
                                    "\"frequency\" : NumberInt(60), " +
                                    "\"dstype\" : \"Zenon\"," +
                                    "\"updated_at\" : ISODate('" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ToString("o") + "'), " +
                                    "\"__v\" : NumberInt(0)" +
                                    "\n\t\t\t\t\t\t\t\t}";
                                    isMetaData = ArchiveItems;
                            // Cleared after use, although the list is created anew for each
                            // archive anyway.
                            ColumnInfo.Clear();
                        }
                        catch (Exception ex)
                        {
                            // A failure while building one archive's description is logged, and
                            // the loop moves on to the next archive.
                            WriteToFile(ex.ToString(), "ErrorLog.txt");
                        }
                    }
                }

                // Six fixed tables: the four names containing "Alarm" share the alarm template,
                // "Event" gets the CEL template, and "Online Variables" falls to the else branch.
                List<string> NameCollectionList = new List<string>();
                NameCollectionList.Add("AlarmComes");
                NameCollectionList.Add("AlarmGoes");
                NameCollectionList.Add("AlarmAck");
                NameCollectionList.Add("Alarms");
                NameCollectionList.Add("Event");
                NameCollectionList.Add("Online Variables");
                for (int g = 0; g < NameCollectionList.Count; g++)
                {
                    // Contains is case-sensitive, so only names containing "Alarm" with that exact
                    // casing take this branch.
                    if (NameCollectionList[g].Contains("Alarm"))
                    {
                        // Ids use g+99 (99 to 104 across the six tables) in place of the archive
                        // index, which keeps them apart from archive ids while a project has fewer
                        // than 99 archives. The collection is "Alarm-" plus the table name, such
                        // as "Alarm-AlarmComes". The six columns mirror the fields the alarm
                        // handlers write.
                        string AlarmItems = @"{
								""datatype"" : ""db""
								,""requesttype"" : ""data"",
				                ""id"" : ""data-source-" + ((TimeConversion.SystemToZenOn(DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))) + (g+99)).ToString() + @""", 
				                ""type"":""Alarm"", 
				                ""clientip"" : ""localhost"", 
				                ""conf"" : {
				                ""path"" : """ + path + @""", 
                                ""collection"" : ""Alarm-" + NameCollectionList[g] + @""",
				                ""dbname"" : """ + DBName + @""", 
				                ""table"" : """ + NameCollectionList[g] + @""", 
				                ""columninfo"" : [
											{
												""name"" : ""TimeComes"", 
												""type"" : ""time"", 
												""property"" : ""none"",
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }
											,{		
												""name"" : ""TimeGoes"", 
												""type"" : ""time"", 
												""property"" : ""none"",
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }
											,{
												""name"" : ""TimeAcknowledged"", 
												""type"" : ""time"", 
												""property"" : ""none"", 
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }
											,{
												""name"" : ""Variable"", 
												""type"" : ""text"", 
												""property"" : ""none"",
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }
											,{
												""name"" : ""AlarmText"", 
												""type"" : ""text"", 
												""property"" : ""none"",
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }
											,{
												""name"" : ""AlarmValue"", 
												""type"" : ""number"", 
												""property"" : ""none"", 
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }
					
											]
									},
				                ""frequency"" : NumberInt(60), 
                                ""dstype"" : ""Zenon"",
				                ""updated_at"" : ISODate('" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ToString("o") + @"'), 
				                ""__v"" : NumberInt(0)
				                }";

                        isMetaData = AlarmItems;
                    }
                    else if (NameCollectionList[g].Contains("Event"))
                    {
                        // Every project gets the same collection, "CEL-Event", and table, "Event".
                        // The four columns match fields written by the CelItemHandler methods.
                        string eventItem = @"{
								""datatype"" : ""db""
								,""requesttype"" : ""data"",
				                ""id"" : ""data-source-" + ((TimeConversion.SystemToZenOn(DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))) + (g+99)).ToString() + @""", 
				                ""type"":""CEL"", 
				                ""clientip"" : ""localhost"", 
				                ""conf"" : {
				                ""path"" : """ + path + @""",
                                ""collection"" : ""CEL-Event"",
				                ""dbname"" : """ + DBName + @""", 
				                ""table"" : ""Event"", 
				                ""columninfo"" : [
											{
												""name"" : ""TimeComes"", 
												""type"" : ""time"", 
												""property"" : ""none"",
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }
											,{
												""name"" : ""Event_Text"", 
												""type"" : ""text"", 
												""property"" : ""none"",
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }
											,{
												""name"" : ""VariableName"", 
												""type"" : ""text"", 
												""property"" : ""none"", 
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }
											,{
												""name"" : ""Value"", 
												""type"" : ""number"", 
												""property"" : ""none"",
                                                    ""format"":""none"",
												""isMatchColumn"" : false, 
												""isUniqueTimeColumn"" : false, 
												""isenddate"" : false, 
												""isstartdate"" : false }					
											]
									},
				                ""frequency"" : NumberInt(60), 
                                ""dstype"" : ""Zenon"",
				                ""updated_at"" : ISODate('" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ToString("o") + @"'), 
				                ""__v"" : NumberInt(0)
				                }";


                        isMetaData = eventItem;
                    }
                    else
                    {
                        // Online-variable columns use the same type mapping and name stripping as
                        // the archive columns above.
                        List<BsonDocument> ColumnInfo = new List<BsonDocument>();
                        if (obOnlineVar != null)
                        {
                            for (int n = 0; n < obOnlineVar.Count; n++)
                            {

                                string type = "";

                                if (obOnlineVar.Item(n).DataType.ToString().Contains("STRING"))
                                {
                                    type = "text";
                                }
                                else if (obOnlineVar.Item(n).DataType.ToString().Contains("BOOL"))
                                {
                                    type = "bool";
                                }
                                else if (obOnlineVar.Item(n).DataType.ToString().Contains("DATE"))
                                {
                                    type = "time";
                                }
                                else
                                {
                                    type = "number";
                                }

                                string outputvar = "{\"name\" : \"" + Regex.Replace(Regex.Replace(Regex.Replace(obOnlineVar.Item(n).Name, @"\\", ""), @"[$]", ""), @"\.", "") + "\", " +
                                    "\"type\" : \"" + type + "\", " +
                                    "\"property\" : \"none\"," +
                                    "\"format\":\"none\"," +
                                    "\"isMatchColumn\" : false, " +
                                    "\"isUniqueTimeColumn\" : false, " +
                                    "\"isenddate\" : false, " +
                                    "\"isstartdate\" : false }";

                                ColumnInfo.Add(BsonDocument.Parse(outputvar));

                            }

                            ColumnInfo.Add(BsonDocument.Parse(
                                     "{\"name\" : \"Time\", " +
                                    "\"type\" : \"time\", " +
                                    "\"property\" : \"none\"," +
                                    "\"format\":\"none\"," +
                                    "\"isMatchColumn\" : false, " +
                                    "\"isUniqueTimeColumn\" : false, " +
                                    "\"isenddate\" : false, " +
                                    "\"isstartdate\" : false }"));
                        }
                        else
                            ColumnInfo.Add(BsonDocument.Parse("{\"\":\"\"}"));


                        // The collection name is "Archive-Online Variables", with the space kept,
                        // because the table name is inserted as it stands.
                        string onlineItem = @"{
								""datatype"" : ""db""
								,""requesttype"" : ""data"",
				                ""id"" : ""data-source-" + ((TimeConversion.SystemToZenOn(DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))) + (g+99)).ToString() + @""", 
				                ""type"":""Archive"", 
				                ""clientip"" : ""localhost"", 
				                ""conf"" : {
				                ""path"" : """ + path + @""",
                                ""collection"" : ""Archive-" + NameCollectionList[g] + @""",
				                ""dbname"" : """ + DBName + @""", 
				                ""table"" : """ + NameCollectionList[g] + @""", 
				                ""columninfo"" : [
											" + string.Join(",", ColumnInfo.Select(x => x.ToString()).ToArray()) + @"
				
											]
									},
				                ""frequency"" : NumberInt(60),
                                ""dstype"" : ""Zenon"",
				                ""updated_at"" : ISODate('" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ToString("o") + @"'), 
				                ""__v"" : NumberInt(0)
				                }";

                        isMetaData = onlineItem;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception outside the per-archive try, for example from the archive query,
                // ends the whole run, including the fixed tables, and is logged.
                WriteToFile(ex.ToString(), "ErrorLog.txt");
            }
#endregion

            // The pause runs even after a logged error, so every call takes at least one second.
            Thread.Sleep(1000);
        }

       /// <summary>
       /// Appends one line to FileName, creating the file if it does not exist; a relative name
       /// such as ErrorLog.txt resolves against the process's current directory. The using block
       /// disposes the writer even if WriteLine throws.
       /// </summary>
       private void WriteToFile(string LineContent, string FileName)
        {

            using (StreamWriter sw = File.AppendText(FileName))
            {
                sw.WriteLine(LineContent + "");
                sw.Close();
            }
        }

       /// <summary>
       /// Endless consumer loop for the event queue, so it needs its own thread. Each pass takes at
       /// most one document, inserts it into the project's event collection, calls
       /// Prj.Cel().CelItems with the wildcard "*", then waits 100 ms, which caps throughput near
       /// ten events per second.
       /// </summary>
       public void insert_event(IProject Prj, string EventCollectionName)
        {
            
            if (EventCollectionName == "")
                EventCollectionName = "CEL-ZenonEvents";       
            while (true)
            {
                object bufferevent;
                object document;

                if (_event_queue.TryDequeue(out bufferevent))
                {
                    try
                    {
                        // The queue holds object, so the item's text form is parsed back into a
                        // BsonDocument before it is written.
                        document = BsonDocument.Parse(bufferevent.ToString());
                        Console.WriteLine(document.ToString());
                        // The collection is chosen through Project_EventCollection using the
                        // document's Project field. An unknown project throws
                        // KeyNotFoundException, caught below, and the dequeued event is not put
                        // back.
                        var wcollection = database.GetCollection<BsonDocument>(Project_EventCollection[((BsonValue)document)["Project"].ToString()].ToString());
                        wcollection.InsertOne((BsonDocument)document);
                            
                    }
                    catch (Exception e)
                    {
                        // Only the message goes to the console here; event failures are not
                        // written to ErrorLog.txt.
                        Console.WriteLine(e.Message);
                    }
                }
                Prj.Cel().CelItems("*");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Endless consumer loop for the three alarm queues. Each pass takes at most one document
        /// from each queue, in the order come, gone, acknowledge, then calls Prj.Alarm().AlarmItems
        /// with "*" and waits 100 ms.
        /// </summary>
        public void insert_alarm(IProject Prj, string AlarmCollectionName)
        {

            if (AlarmCollectionName == "")
                AlarmCollectionName = "Alarm-ZenonAlarms";
       
            while (true)
            {
                try
                {
                    #region insert_alarmcomes
                    object comesBuffer;
                    // A come document becomes a new record, which later gone and acknowledge
                    // documents update.
                    if (_alarm_come_queue.TryDequeue(out comesBuffer))
                    {

                        BsonDocument document = BsonDocument.Parse(comesBuffer.ToString());
                        var wcollection = database.GetCollection<BsonDocument>(Project_AlarmCollection[((BsonValue)document)["Project"].ToString()].ToString());

                        wcollection.InsertOne(document);

                    }
                    #endregion

                    #region insert_alarmgoes
                    object goesBuffer;
                    if (_alarm_gone_queue.TryDequeue(out goesBuffer))
                    {

                        BsonDocument document = BsonDocument.Parse(goesBuffer.ToString());
                        var wcollection = database.GetCollection<BsonDocument>(Project_AlarmCollection[((BsonValue)document)["Project"].ToString()].ToString());


                        var filterbuilder = Builders<BsonDocument>.Filter;
                        // Looks for the stored record of the same occurrence: same Variable, same
                        // AlarmText and exactly the same TimeComes_EP. Because the filter tests
                        // equality on TimeComes_EP, every hit shares that value, so the descending
                        // sort with Limit(1) simply returns one of them.
                        var filter2 = filterbuilder.Eq("Variable", ((BsonValue)document)["Variable"]) & filterbuilder.Eq("AlarmText", ((BsonValue)document)["AlarmText"]) & filterbuilder.Eq("TimeComes_EP", ((BsonValue)document)["TimeComes_EP"]);

                        var sort = Builders<BsonDocument>.Sort.Descending("TimeComes_EP");
                        var findprojection = Builders<BsonDocument>.Projection.Include("TimeComes_EP").Include("TimeComes").Exclude("_id");
                        var unAcked = wcollection.Find(filter2).Project(findprojection).Sort(sort).Limit(1).ToList();

                        // When no come record exists, the gone document is dropped and nothing is
                        // written.
                        if (unAcked.Count > 0)
                        {

                            // The update filter repeats the match using the found record's
                            // TimeComes_EP; UpdateOne changes at most one matching document.
                            var filter = Builders<BsonDocument>.Filter.Eq("Variable", ((BsonValue)document).AsBsonValue["Variable"]) & Builders<BsonDocument>.Filter.Eq("AlarmText", ((BsonValue)document).AsBsonValue["AlarmText"]) & Builders<BsonDocument>.Filter.Eq("TimeComes_EP", ((BsonValue)unAcked[0]).AsBsonValue["TimeComes_EP"]);
                            // Copies the gone time in both forms, the value, the type and the
                            // username, stored as a string, onto the come record.
                            var update = Builders<BsonDocument>.Update.Set("TimeGoes", ((BsonValue)document).AsBsonValue["TimeGoes"]).Set("TimeGoes_EP", ((BsonValue)document).AsBsonValue["TimeGoes_EP"]).Set("AlarmValue", ((BsonValue)document).AsBsonValue["AlarmValue"])
                                .Set("type", ((BsonValue)document).AsBsonValue["type"]).Set("Username", ((BsonValue)document).AsBsonValue["Username"].ToString());
                            wcollection.UpdateOneAsync(filter, update, new UpdateOptions { IsUpsert = true });

                          
                        }

                    }

                    #endregion

                    #region insert_alarmackn
                    object acknBuffer;
                    // Same find-then-update sequence as the gone branch, writing TimeAcknowledged
                    // and TimeAcknowledged_EP instead; an acknowledgement with no stored come
                    // record is dropped.
                    if (_alarm_ackn_queue.TryDequeue(out acknBuffer))
                    {

                        BsonDocument document = BsonDocument.Parse(acknBuffer.ToString());
                        var wcollection = database.GetCollection<BsonDocument>(Project_AlarmCollection[((BsonValue)document)["Project"].ToString()].ToString());

                        var filterbuilder = Builders<BsonDocument>.Filter;
                        var filter2 = filterbuilder.Eq("Variable", ((BsonValue)document)["Variable"]) & filterbuilder.Eq("AlarmText", ((BsonValue)document)["AlarmText"]) & filterbuilder.Eq("TimeComes_EP", ((BsonValue)document)["TimeComes_EP"]);
                        var sort = Builders<BsonDocument>.Sort.Descending("TimeComes_EP");
                        var findprojection = Builders<BsonDocument>.Projection.Include("TimeComes_EP").Include("TimeComes").Exclude("_id");
                        var unAcked = wcollection.Find(filter2).Project(findprojection).Sort(sort).Limit(1).ToList();

                        if (unAcked.Count > 0)
                        {

                            var filter = Builders<BsonDocument>.Filter.Eq("Variable", ((BsonValue)document).AsBsonValue["Variable"]) & Builders<BsonDocument>.Filter.Eq("AlarmText", ((BsonValue)document).AsBsonValue["AlarmText"]) & Builders<BsonDocument>.Filter.Eq("TimeComes_EP", ((BsonValue)unAcked[0]).AsBsonValue["TimeComes_EP"]);
                            var update = Builders<BsonDocument>.Update.Set("TimeAcknowledged", ((BsonValue)document).AsBsonValue["TimeAcknowledged"]).Set("TimeAcknowledged_EP", ((BsonValue)document).AsBsonValue["TimeAcknowledged_EP"]).Set("AlarmValue", ((BsonValue)document).AsBsonValue["AlarmValue"])
                                .Set("type", ((BsonValue)document).AsBsonValue["type"]).Set("Username", ((BsonValue)document).AsBsonValue["Username"].ToString());
                            wcollection.UpdateOneAsync(filter, update, new UpdateOptions { IsUpsert = true });

                        }
                    }
                    #endregion

                }
                catch (Exception ex)
                {
                    // Any failure in a pass, such as an unknown project or a database error, is
                    // logged and the loop continues. The document already dequeued is not retried,
                    // and queues not reached in that pass wait for the next one. GetFileLineNumber
                    // returns 0 when no symbol file is available.
                    StackTrace trace = new StackTrace(ex, true);
                    StackFrame frame = trace.GetFrame(0);
                    int lineNumber = frame.GetFileLineNumber();
                    System.Console.WriteLine("Error4 Line " + lineNumber + " Error " + ex.ToString());
                    WriteToFile(ex.ToString(), "ErrorLog.txt");
                }
                // Called once per pass after the queue work, whether or not anything was dequeued.
                Prj.Alarm().AlarmItems("*");
                Thread.Sleep(100);
            }
        }
    


        /// <summary>
        /// Writes the changed variable's current value, converted to a string, into iniFile under
        /// the variable's name.
        /// </summary>
        private void ObOnlineVar_VariableChange(zenOn.Variable obVar)
        {
            iniFile.Write(obVar.Name, Convert.ToString(obVar.get_Value()));
        }
    }
}
