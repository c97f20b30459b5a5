/*
 * Copies zenOn archive values into MongoDB collections. LogData builds a filter for each
 * configured archive, starting just after the time stored for it in LastInserted.json, or 30
 * seconds back when none is stored. It queries the filter, and ArchiveValue files each selected
 * column's value into the shared dict under its time string. LogData then folds dict into one time
 * → {column: value} BsonDocument, MongoData writes it and returns the latest Time_EP, and
 * SetLastInsertedValue saves that time. dict is instance state cleared before each archive's
 * query, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using zenOn;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Diagnostics;
using MongoDB.Driver;
using MongoDB.Bson;

namespace ZenonConnector
{
    class _DataLogger
    {
        private BackgroundWorker[] bw = new BackgroundWorker[100];
        /// <summary>
        /// Shared by LogData and ArchiveValue: keys are time strings from
        /// ZenOnToSystem(...).ToString(), and each list holds one-entry column→value dictionaries;
        /// MongoData later parses these keys with DateTime.Parse, so both sides rely on the same
        /// culture format.
        /// </summary>
        Dictionary<string, List<object>> dict = new Dictionary<string, List<object>>(); // contains individual variable
        /// <summary>
        /// Scratch map reused for every value; ArchiveValue clears it and stores a copy, so entries
        /// already in dict are not changed by the next value.
        /// </summary>
        Dictionary<string, object> columnInfo = new Dictionary<string, object>(); // contains individual columninfo variable
        /// <summary>
        /// Progress store beside the executable: a JSON object mapping each archive key from arg[3]
        /// to the last copied zenOn time, kept as a string.
        /// </summary>
        private string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\LastInserted.json";
        /// <summary>
        /// Base folder prefixed to the per-archive text file name built in ArchiveValue.
        /// </summary>
        public static string FolderPath = Properties.Setting.Default.FolderPath.ToString();

        // Archive modification to read multiple Archive.
        [Obsolete]
        public int LogData(List<object> arg, IProject Prj, int lastInsertedTime)
        {
            try
            {
                // arg[0] is the archive index to read and arg[2] an exclusive upper bound; the
                // loop below reads only index start, and only when start < end.
                int start = int.Parse(arg[0].ToString());
                int end = int.Parse(arg[2].ToString());

                // arg[4] is a JSON array of column objects; only their "name" values are kept, and
                // ArchiveValue copies only variables whose name is in this list.
                List<Dictionary<string, object>> lstColumn = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(arg[4].ToString()); //json datagrid
                List<String> columninfo = new List<string>();
                foreach (Dictionary<string, object> col in lstColumn)
                {
                    columninfo.Add(col["name"].ToString());
                }

                // Getting Dictionary of Project Name and Archives Name

                Dictionary<string, object> dct = new Dictionary<string, object>();
                
                // arg[3] maps an archive key, used as collection name and progress key, to an
                // archive name; with three or fewer args dct stays empty and nothing is read.
                if (arg.Count > 3) dct = (Dictionary<string, object>)arg[3];

                for (int y = start; y < start + 1; y++) // only 1 project reading
                {
                    if (arg.Count > 0 && y < end)
                    {
                        // Every dct entry looks at the same archive y; only an entry whose name
                        // matches it is processed, the others just print a line.
                        foreach (KeyValuePair<string, object> archiveItem in dct)
                        {
                            IArchive archive = Prj.Archives().Item((object)y);


                            Console.WriteLine( "Project-->" + Prj.Name +",Archive-->" +archive.Name + " ,Variable-->" + archive.ArchiveVariables().Item((object)0).Name);

                            if (archiveItem.Value.ToString() == Prj.Archives().Item((object)y).Name.ToString())
                            {
                                if (archive == null)
                                {
                                    WriteToFile("Error Reading Archive No:" + archiveItem.Value.ToString(), "ErrorLog.txt");
                                    break;
                                }

                                // The filter holds all variables of the archive; column selection
                                // happens later in ArchiveValue, not in the query.
                                IArchiveFilter zenonArvFilter = archive.ArchiveFilters().CreateArchiveFilter();

                                for (int j = 0; j < archive.ArchiveVariables().Count; j++)
                                {
                                    zenonArvFilter.AddArchiveVariable(archive.ArchiveVariables().Item((object)j));
                                }
                                int lastArchiveValue = GetLastInsertedValue(archiveItem.Key.ToString());
                                // Start one past the stored time so the value copied last is not
                                // read again; with no stored time (0) start 30 seconds back.
                                // Example: a stored 1000 gives a window from 1001 up to now.
                                zenonArvFilter.StartTime = lastArchiveValue != 0 ? lastArchiveValue + 1 : TimeConversion.SystemToZenOn(DateTime.Now.AddSeconds(-30));
                                zenonArvFilter.EndTime = TimeConversion.SystemToZenOn(DateTime.Now);

                                // Cleared per archive so values of the previous archive are not
                                // written to this archive's collection.
                                dict.Clear();

                                try
                                {
                                    IArchiveFilterVariables zenonArvFilterVariables = zenonArvFilter.Query();
                                    if (zenonArvFilterVariables.Count > 0)
                                    {
                                        for (int i = 0; i < zenonArvFilterVariables.Count; i++)
                                        {
                                            ArchiveValue(zenonArvFilterVariables.Item((object)i), archive.Name, columninfo);
                                        }

                                        Dictionary<string, object> data = new Dictionary<string, object>();
                                        foreach (KeyValuePair<string, List<object>> entry in dict)
                                        {
                                            Dictionary<string, object> newDict = new Dictionary<string, object>();
                                            // Each list entry holds one column→value pair; the
                                            // pairs merge into one object per time, and a later
                                            // value of the same column at the same time replaces
                                            // the earlier one. Example: dict["t1"] = [{A:1},{B:2}]
                                            // becomes data["t1"] = {A:1, B:2}.
                                            foreach (Dictionary<string, object> dictInner in entry.Value)
                                                newDict[dictInner.ElementAt(0).Key] = dictInner.ElementAt(0).Value;
                                            data[entry.Key] = newDict;
                                        }
                                        // The JSON round trip turns the nested dictionaries into a
                                        // BsonDocument with one element per time string, each
                                        // holding a sub-document of columns.
                                        string dictstring = JsonConvert.SerializeObject(data);
                                        var document = new MongoDB.Bson.BsonDocument();
                                        document.AddRange(MongoDB.Bson.BsonDocument.Parse(dictstring));

                                        // The batch tag comes from the last filter variable only;
                                        // if IsBatchArchive throws here, the catch below skips
                                        // saving progress for this archive.
                                        string tag = IsBatchArchive(zenonArvFilterVariables.Item((object)(zenonArvFilterVariables.Count - 1)));

                                        // Nothing is written when no selected column produced a
                                        // value. lastInsertedTime then keeps its incoming value, and that
                                        // value is saved below.
                                        if (document.ElementCount > 0)
                                            lastInsertedTime = archiveItem.Value.ToString() != archive.Name ? MongoData(document, tag + "-" + archive.Name) : MongoData(document, archiveItem.Key.ToString());

                                        // 0 means no time is known (MongoData returns 0 when it wrote no
                                        // row, e.g. while MongoDB is unreachable); the stored time is then
                                        // kept, so the next run reads the same values again instead of
                                        // only the last 30 seconds.
                                        if (lastInsertedTime == 0) lastInsertedTime = lastArchiveValue;
                                        SetLastInsertedValue(lastInsertedTime.ToString(), archiveItem.Key.ToString());
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Query and write errors are only logged; the filters are
                                    // still deleted and the next entry is read.
                                    WriteToFile("Archive :" + ex.ToString(), "ErrorLog.txt");
                                }

                                IArchiveFilters iArchiveFilter;
                                // Filters are looked up again by archive name and removed after
                                // each archive; deleting from the end keeps the remaining indexes
                                // valid while Count shrinks.
                                iArchiveFilter = Prj.Archives().Item(archiveItem.Value).ArchiveFilters();
                                for (int j = iArchiveFilter.Count - 1; j >= 0; j--)
                                {
                                    iArchiveFilter.DeleteArchiveFilter(j);
                                }

                                // Pauses one second after each matched archive.
                                Thread.Sleep(1000);
                            }
                        }
                    }

                }
            }
            catch (Exception ex1)
            {
                // The line number comes from the innermost frame of the exception and is only
                // printed.
                StackTrace st = new StackTrace(ex1, true);
                StackFrame frame = st.GetFrame(0);
                int line = frame.GetFileLineNumber();

                Console.WriteLine("Error 6 Line " + line + " Error " + ex1.ToString());
                WriteToFile("Archive :" + ex1.ToString(), "ErrorLog.txt");
                // A failure outside the inner try, such as an unreadable LastInserted.json,
                // returns 0 instead of a time.
                return 0;
            }
            // Returns the time of the last archive processed in this call; with no match it is the
            // value passed in.
            return lastInsertedTime;
        }
        /// <summary>
        /// Reads the progress file on every call; a missing file or a key not yet stored ends at 0
        /// through the caught exception, which LogData reads as "start 30 seconds back".
        /// </summary>
        public int GetLastInsertedValue(string tablename)
        {
            int timeEP = 0;


            Dictionary<string, object> data = new Dictionary<string, object>();
            if (File.Exists(filePath))
                data = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(filePath));

            try { timeEP = int.Parse(data[tablename].ToString()); } catch (Exception ae) { Console.WriteLine("Get   " + ae.Message); }
            return timeEP;
        }



        /// <summary>
        /// Adds one filter variable's values to dict, keyed by their time. A variable contributes
        /// only when its archive has a batch index (IsBatchArchive is not "none") and its name is
        /// among the selected columns; any exception is printed and ends the loop for this
        /// variable.
        /// </summary>
        public void ArchiveValue(IArchiveFilterVariable zenonArvFilterVariable, string ArchiveName, List<string> columninfo)
        {
            try
            {
                string archivebatch = IsBatchArchive(zenonArvFilterVariable) == "Batch" ? "Batch" : "Archive"; // dont get confused , "Archive" is equal to normal variable
                string FileName = FolderPath + archivebatch + "-" + ArchiveName + ".txt";

                if (IsBatchArchive(zenonArvFilterVariable) != "none")
                {
                    List<String> list = new List<string>();
                    for (int i = 0; i < zenonArvFilterVariable.ArchiveValues().Count; i++)
                    {
                        IArchiveValue zenonArvValue = zenonArvFilterVariable.ArchiveValues().Item((object)i);

                        if (zenonArvValue != null)
                        {

                            // The variable name is reached through Parent.Parent of the value and
                            // compared exactly with the names from arg[4].
                            if (columninfo.Contains(zenonArvValue.Parent.Parent.ArchiveVariable().Name))
                            {
                                string ArvResult = TimeConversion.ZenOnToSystem((uint)zenonArvValue.Time).ToString()
                                                    + "," + zenonArvValue.Parent.Parent.ArchiveVariable().Name + ","
                                                    + zenonArvValue.Value + "," + zenonArvValue.Status.ToString("X");

                                columnInfo.Clear();

                                // The column name is made field-safe: a backslash becomes a space,
                                // '$' and '.' become underscores, and '-' is removed. Example:
                                // "PLC1.Tank$Level-A" becomes "PLC1_Tank_LevelA".
                                columnInfo[Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(zenonArvValue.Parent.Parent.ArchiveVariable().Name, @"\\", " "), @"[$]", "_"), @"\.", "_"), "-", "")] = zenonArvValue.Value;
                                // A copy is stored because columnInfo is cleared and refilled for
                                // the next value.
                                Dictionary<string, object> copyDictionary = new Dictionary<string, object>(columnInfo);
                                // Values with the same converted time share one list, which
                                // LogData merges into one row.
                                if (dict.ContainsKey(TimeConversion.ZenOnToSystem((uint)zenonArvValue.Time).ToString()))
                                    dict[TimeConversion.ZenOnToSystem((uint)zenonArvValue.Time).ToString()].Add(copyDictionary);
                                else
                                    dict.Add(TimeConversion.ZenOnToSystem((uint)zenonArvValue.Time).ToString(), new List<object> { copyDictionary });
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Value   " + ex.Message);
            }
        }

        /// <summary>
        /// Reads and rewrites the whole progress file: other keys are kept and only this key is
        /// replaced. The time is stored as a string, and GetLastInsertedValue parses it back;
        /// errors are only printed.
        /// </summary>
        public void SetLastInsertedValue(string last, string ArchiveName)
        {
            try
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                if (File.Exists(filePath))
                    data = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(filePath));

                data[ArchiveName] = last;

                string dictstring = JsonConvert.SerializeObject(data);
                File.WriteAllText(filePath, dictstring);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        /// <summary>
        /// Writes doc into collection col of database analyse_db and returns the zenOn time of the
        /// last row written, or 0 when none was. A name containing "Online" with an
        /// Archive_Variable field takes the upsert path into the one document with ID 1; otherwise
        /// each top-level element, named by a time string, becomes one inserted row.
        /// </summary>
        public int MongoData(BsonDocument doc, string col)
        {
            int check = 0;
            int Lasttime = 0;
            List<BsonDocument> indices = new List<BsonDocument>();

            // The connection string joins the two settings with '/', while the database actually
            // used is fixed to analyse_db.
            string MongoURL = Properties.Setting.Default["MonngoString"].ToString() + "/" + Properties.Setting.Default["db"].ToString();
            try
            {

                MongoClient mongoConnection = new MongoClient(MongoURL);
                IMongoDatabase databaseAccess = mongoConnection.GetDatabase("analyse_db");
                IMongoCollection<BsonDocument> mongoCollection = databaseAccess.GetCollection<BsonDocument>(col);

                Console.WriteLine(col);
                DateTime Key;
                if (col.Contains("Online") && doc.Contains("Archive_Variable"))
                {
                    try
                    {
                        for (int c = 0; c < doc.Elements.Count(); c++)
                        {
                            BsonDocument item = doc;
                            // Filter on ID 1 with IsUpsert: the first call creates that document
                            // and later calls update its fields.
                            var filter = Builders<BsonDocument>.Filter.Eq("ID", 1);
                            var update = Builders<BsonDocument>.Update
                                        .Set(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(item.AsBsonValue["Archive_Variable"].ToString(), @"\\", " "), @"[$]", "_"), @"\.", "_"), "-", ""), item.AsBsonValue["Value"])
                                        .Set("Time", item.AsBsonValue["Time"])
                                        .Set("Time_EP", TimeConversion.SystemToZenOn((DateTime)item.AsBsonValue["Time"]));

                            mongoCollection.UpdateOneAsync(filter, update, new MongoDB.Driver.UpdateOptions { IsUpsert = true });

                            // Each index description is checked at element position 2 against
                            // "Time_EP_1", the default name of an ascending index on Time_EP; the
                            // index is created only when none matches.
                            indices = mongoCollection.Indexes.List().ToList();
                            for (int i = 0; i < indices.Count(); i++)
                            {
                                if (indices[i].AsBsonValue[2].ToString() == "Time_EP_1")
                                {
                                    check = 1;
                                    break;
                                }
                                check = 0;
                            }
                            if (check == 0)
                            {
                                mongoCollection.Indexes.CreateOne(
                                                new MongoDB.Bson.BsonDocument("Time_EP", 1),
                                                     new CreateIndexOptions() { Background = true });
                            }
                            indices.Clear();
                        }
                        Lasttime = TimeConversion.SystemToZenOn((DateTime)doc.AsBsonValue["Time"]); // updating time with zenOn format
                    }
                    catch (Exception ex6)
                    { WriteToFile(col + "Archive " + ex6.ToString(), "ErrorLog.txt"); }
                    // This path returns doc's own Time_EP; if that field is missing or not an
                    // Int32, the outer catch returns Lasttime instead.
                    return Lasttime = doc["Time_EP"].AsInt32;
                }

                // A later variable may bring an earlier time at the end of doc, so the rows are
                // written in time order.
                doc = new BsonDocument(doc.Elements.OrderBy(e => DateTime.Parse(e.Name)));
                // One row per time: Time and Time_EP come first, then the columns from that
                // element's sub-document.
                for (int i = 0; i < doc.Elements.Count(); i++)
                {
                    BsonDocument bsonToinsert = new BsonDocument();
                    Key = DateTime.Parse(doc.GetElement(i).Name);
                    try
                    {
                        // A failing time conversion is swallowed; the row is then built without
                        // Time_EP, and reading it after the insert drops into the catch below.
                        bsonToinsert.Add(new BsonElement("Time", DateTime.Parse(Key.ToString("o")).ToLocalTime()));
                        bsonToinsert.Add(new BsonElement("Time_EP", TimeConversion.SystemToZenOn(Key)));
                    }
                    catch (Exception) { }
                    // doc.GetValue(i) is the column sub-document; it is turned into text and
                    // parsed back before its fields are appended.
                    bsonToinsert.AddRange(BsonDocument.Parse(doc.GetValue(i).ToString()));
                    // The Time_EP index check runs before every insert, the same as on the upsert
                    // path.
                    indices = mongoCollection.Indexes.List().ToList();
                    for (int j = 0; j < indices.Count(); j++)
                    {
                        if (indices[j].AsBsonValue[2].ToString() == "Time_EP_1")
                        {
                            check = 1;
                            break;
                        }
                        check = 0;
                    }
                    if (check == 0)
                    {
                        mongoCollection.Indexes.CreateOne(
                                        new MongoDB.Bson.BsonDocument("Time_EP", 1),
                                                new CreateIndexOptions() { Background = true });
                    }
                    indices.Clear();

                    mongoCollection.InsertOne(bsonToinsert);
                    // The returned time is the Time_EP of the last inserted document, the latest
                    // time copied.
                    Lasttime = bsonToinsert["Time_EP"].AsInt32; ; // updating time with zenOn format

                }

                return Lasttime;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // The time of the last row written before the failure, or 0 when none was.
                return Lasttime;
            }




        }
        /// <summary>
        /// Appends one line to FileName, a path relative to the working directory; the file is
        /// created when missing.
        /// </summary>
        private void WriteToFile(string LineContent, string FileName)
        {
            using (StreamWriter sw = File.AppendText(FileName))
            {
                sw.WriteLine(LineContent);
                sw.Close();
            }
        }

        /// <summary>
        /// Classifies a variable by the BatchIndex four Parent steps up: null gives "none";
        /// otherwise the first entry is split on ';', and a non-empty second field gives "Batch"
        /// while an empty one gives "Archive". Example: "7;B12;..." gives "Batch" and "7;;..."
        /// gives "Archive". A first entry without ';' throws, which callers catch.
        /// </summary>
        public string IsBatchArchive(IArchiveFilterVariable zenonArvFilterVariable)
        {

            string[] info = zenonArvFilterVariable.Parent.Parent.Parent.Parent.BatchIndex;
            if (info != null)
            {
                string[] batchString = info[0].Split(';');
                // batchId , Batch , Batch Step , Recipe name , Procedure end reason , Comments , Timer , Master Recipe Name , Equipment Path

                if (batchString[1] != string.Empty) // if batch != string.empty , batch exists
                    return "Batch";
                else
                    return "Archive";
            }
            else
                return "none";
        }
    }
}
