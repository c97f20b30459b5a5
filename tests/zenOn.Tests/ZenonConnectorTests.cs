using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using Xunit;
using ZenonConnector;

namespace zenOn.Tests
{
    /// <summary>ZenonConnector, started through its Main against the zenon stand-in, logging to the MongoDB stand-in.</summary>
    [Collection("zenon")]
    public class ZenonConnectorTests
    {
        readonly ZenonFixture f;
        public ZenonConnectorTests(ZenonFixture f) { this.f = f; }

        static IProject Project() => ((zenOn.Application)ZenonHost.GetActiveObject("zenOn.Application")).Projects().Item("WATERWORKS");

        [Fact]
        public void Alarm_comes_then_goes_and_acknowledgement_update_its_record()
        {
            BsonDocument alarm = f.WaitFor("Alarm-Alarms", "{ AlarmText: 'Tank level high', TimeGoes: { $exists: true }, TimeAcknowledged: { $exists: true } }");
            Assert.NotNull(alarm);
            Assert.Equal("Tank_Level", alarm["Variable"].AsString);
            Assert.Equal("WATERWORKS", alarm["Project"].AsString);
            Assert.Equal("operator", alarm["Username"].AsString);
            Assert.True(alarm["TimeGoes_EP"].AsInt32 >= alarm["TimeComes_EP"].AsInt32);
        }

        [Fact]
        public void Event_list_entries_go_to_the_default_event_collection()
        {
            BsonDocument ev = f.WaitFor("CEL-ZenonEvents", "{ Event_Text: 'Pump 1 stopped (comes)' }");
            Assert.NotNull(ev);
            Assert.Equal("Pump1_Running", ev["VariableName"].AsString);
            Assert.False(ev["Value"].AsBoolean);
            Assert.Equal("WATERWORKS", ev["Project"].AsString);
        }

        [Fact]
        public void Archive_values_of_the_data_source_columns_are_copied()
        {
            BsonDocument row = f.WaitFor("Archive-PumpData", "{ Tank_Level: { $exists: true } }");
            Assert.NotNull(row);
            Assert.True(row.Contains("Pump1_Speed"));
            Assert.False(row.Contains("Pump1_Running"));
            Assert.Equal(row["Time_EP"].AsInt32, TimeConversion.SystemToZenOn(row["Time"].ToUniversalTime()));
        }

        [Fact]
        public void Online_variable_changes_are_written_to_the_ini_file()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZenonConnector.ini");
            for (int i = 0; i < 100 && !(File.Exists(ini) && File.ReadAllText(ini).Contains("Tank_Level=")); i++)
                Thread.Sleep(100);
            Assert.Contains("[OnlineVariables]", File.ReadAllText(ini));
            Assert.Contains("Tank_Level=", File.ReadAllText(ini));
        }

        [Fact]
        public void LogData_resumes_after_the_last_copied_time_and_deletes_every_filter()
        {
            IProject prj = Project();
            IArchive batch = prj.Archives().Item("BatchData");
            batch.ArchiveFilters().CreateArchiveFilter();
            batch.ArchiveFilters().CreateArchiveFilter();
            var args = new List<object> { 1, prj, prj.Archives().Count, new Dictionary<string, object> { { "Batch-Resume", "BatchData" } },
                "[{\"name\":\"Tank_Level\"},{\"name\":\"Tank_Product\"}]" };
            var logger = new _DataLogger();

            int first = logger.LogData(args, prj, 0);
            Assert.True(first > 0);
            Assert.Equal(0, batch.ArchiveFilters().Count);
            Thread.Sleep(1000);
            int second = logger.LogData(args, prj, first);

            Assert.True(second > first);
            Assert.Equal(second, logger.GetLastInsertedValue("Batch-Resume"));
            List<int> times = f.Db.GetCollection<BsonDocument>("Batch-Resume").Find(new BsonDocument()).ToList().Select(d => d["Time_EP"].AsInt32).ToList();
            Assert.Equal(times.Count, times.Distinct().Count());
            Assert.Equal("water", f.Db.GetCollection<BsonDocument>("Batch-Resume").Find(new BsonDocument()).First()["Tank_Product"].AsString);
        }

        [Fact]
        public void LogData_keeps_the_stored_time_while_MongoDB_is_unreachable()
        {
            IProject prj = Project();
            var args = new List<object> { 1, prj, prj.Archives().Count, new Dictionary<string, object> { { "Batch-Outage", "BatchData" } },
                "[{\"name\":\"Tank_Level\"}]" };
            var logger = new _DataLogger();

            int first = logger.LogData(args, prj, 0);
            Thread.Sleep(1000);
            Properties.Setting.Default["MonngoString"] = "mongodb://127.0.0.1:1";
            Properties.Setting.Default["db"] = "analyse_db?serverSelectionTimeoutMS=500";
            try { logger.LogData(args, prj, first); }
            finally
            {
                Properties.Setting.Default["MonngoString"] = "mongodb://127.0.0.1:" + f.Mongo.Port;
                Properties.Setting.Default["db"] = "analyse_db";
            }

            Assert.True(first > 0);
            Assert.Equal(first, logger.GetLastInsertedValue("Batch-Outage"));
        }

        [Fact]
        public void MongoData_returns_the_latest_time_when_a_later_variable_brings_an_earlier_one()
        {
            int now = TimeConversion.SystemToZenOn(DateTime.Now);
            string Key(int time) => TimeConversion.ZenOnToSystem((uint)time).ToString();
            // As LogData groups them: Tank_Level at now and now + 2, then Tank_Product alone at now + 1.
            var doc = new BsonDocument { { Key(now), new BsonDocument("Tank_Level", 62.5) }, { Key(now + 2), new BsonDocument("Tank_Level", 71.0) },
                { Key(now + 1), new BsonDocument("Tank_Product", "water") } };

            int last = new _DataLogger().MongoData(doc, "Batch-Order");

            Assert.Equal(now + 2, last);
            Assert.Equal(3, f.Db.GetCollection<BsonDocument>("Batch-Order").CountDocuments(new BsonDocument()));
        }

        [Fact]
        public void Archive_values_are_copied_to_a_collection_whose_name_contains_Online()
        {
            IProject prj = Project();
            var args = new List<object> { 1, prj, prj.Archives().Count, new Dictionary<string, object> { { "Batch-Online", "BatchData" } },
                "[{\"name\":\"Tank_Level\"}]" };

            int last = new _DataLogger().LogData(args, prj, 0);

            Assert.True(last > 0);
            Assert.Equal(last, f.Db.GetCollection<BsonDocument>("Batch-Online").Find(new BsonDocument()).ToList().Max(d => d["Time_EP"].AsInt32));
        }

        [Fact]
        public void IsBatchArchive_reads_the_batch_field_of_the_archives_batch_index()
        {
            IProject prj = Project();
            string Kind(string archive)
            {
                IArchiveFilter filter = prj.Archives().Item(archive).ArchiveFilters().CreateArchiveFilter();
                filter.AddArchiveVariable(prj.Archives().Item(archive).ArchiveVariables().Item(0));
                filter.EndTime = int.MaxValue;
                return new _DataLogger().IsBatchArchive(filter.Query().Item(0));
            }
            Assert.Equal("Archive", Kind("PumpData"));
            Assert.Equal("Batch", Kind("BatchData"));
            Assert.Equal("none", Kind("Counters"));
        }
    }
}
