using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using zenOn;

namespace ZenonConnector
{
    partial class _ZenonConnector
    {
        /// <summary>
        /// CelItemHandler..CelItemHandler9: the handler of project k tags its events with Project_List[k].
        /// </summary>
        static readonly DCelEvents_CelItemAddedEventHandler[] CelItemHandlers = { CelItemHandler, CelItemHandler1, CelItemHandler2, CelItemHandler3, CelItemHandler4, CelItemHandler5, CelItemHandler6, CelItemHandler7, CelItemHandler8, CelItemHandler9 };

        /// <summary>
        /// Attaches to the running zenon and, for each of its projects, reads the project's Zenon data sources from
        /// the metadatas collection (the Data-Source Manager restarts this program after saving one), wires the
        /// alarm, event-list and online-variable handlers and starts the event, alarm and archive logging.
        /// </summary>
        internal static void Main()
        {
            _ZenonConnector connector = new _ZenonConnector();
            connector.ZenApp = ZenonHost.GetActiveObject("zenOn.Application") as zenOn.Application;
            connector.iniFile = new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZenonConnector.ini"));
            List<BsonDocument> metadatas = database.GetCollection<BsonDocument>(connector.METADATAS).Find(Builders<BsonDocument>.Filter.Eq("dstype", "Zenon")).ToList();

            for (int i = 0; i < connector.ZenApp.Projects().Count && i < CelItemHandlers.Length; i++)
            {
                IProject Prj = connector.ZenApp.Projects().Item(i);
                Project_List.Add(Prj.Name);

                // Archive data sources: collection -> archive name, and archive name -> its column list.
                Dictionary<string, object> archiveCollections = new Dictionary<string, object>();
                Dictionary<string, object> archiveColumns = new Dictionary<string, object>();
                foreach (BsonDocument metadata in metadatas)
                {
                    BsonDocument conf = metadata.GetValue("conf", new BsonDocument()).AsBsonDocument;
                    if (conf.GetValue("dbname", "").ToString() != Prj.Name)
                        continue;
                    string collection = conf["collection"].ToString();
                    if (metadata["type"] == "Alarm")
                        Project_AlarmCollection[Prj.Name] = collection;
                    else if (metadata["type"] == "CEL")
                        Project_EventCollection[Prj.Name] = collection;
                    else
                    {
                        archiveCollections[collection] = conf["table"].ToString();
                        archiveColumns[conf["table"].ToString()] = conf["columninfo"].ToJson();
                    }
                }
                // Without such a data source, alarms and events go to the insert loops' default collections.
                if (!Project_AlarmCollection.ContainsKey(Prj.Name))
                    Project_AlarmCollection[Prj.Name] = "Alarm-ZenonAlarms";
                if (!Project_EventCollection.ContainsKey(Prj.Name))
                    Project_EventCollection[Prj.Name] = "CEL-ZenonEvents";

                Prj.Alarm().AlarmComes += AlmComesHandler;
                Prj.Alarm().AlarmGoes += AlarmGoesHandler;
                Prj.Alarm().AlarmAcknowledged += AlarmAcknoHandler;
                Prj.Cel().CelItemAdded += CelItemHandlers[i];
                connector.obOnlineVar = Prj.OnlineVariables().CreateOnlineVariables("ZenonConnector");
                for (int v = 0; v < Prj.Variables().Count; v++)
                    connector.obOnlineVar.Add(Prj.Variables().Item(v).Name);
                connector.obOnlineVar.VariableChange += connector.ObOnlineVar_VariableChange;
                connector.obOnlineVar.Define();

                new Thread(() => connector.insert_event(Prj, EventCollectionName)) { IsBackground = true }.Start();
                new Thread(() => connector.insert_alarm(Prj, "")) { IsBackground = true }.Start();
                new Thread(() => connector.MarcroZenOnArchiveFilter(Prj, archiveCollections, archiveColumns)) { IsBackground = true }.Start();
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
