// Stands in for zenon's equipment model (zenOn.SystemModelManager, SystemModel, SystemModelGroup): the models and
// their nested groups of the data file, each with the "Guid" and "Name" dynamic properties.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace zenOn.Runtime
{
    class ZSystemModelManager : SystemModelManager
    {
        readonly List<ZSystemModel> models;
        public ZSystemModelManager(JArray models) { this.models = models.Select(m => new ZSystemModel((JObject)m)).ToList(); }

        public int Count { get => models.Count; set => throw ZenonRuntime.NotCalled(); }
        public SystemModel Item(object vIndex) => ZenonRuntime.Pick(models, vIndex, m => m.name);

        SystemModel ISystemModelManager.ModelByName(string bsName) => throw ZenonRuntime.NotCalled();
        SystemModelGroup ISystemModelManager.GroupByGuid(string bsGuid) => throw ZenonRuntime.NotCalled();
        bool ISystemModelManager.Export(string bsFileName) => throw ZenonRuntime.NotCalled();
        bool ISystemModelManager.Import(string bsFileName) => throw ZenonRuntime.NotCalled();
        object ISystemModelManager.get_DynPropertiesEnum(string bsPath) => throw ZenonRuntime.NotCalled();
        object ISystemModelManager.get_DynProperties(string bsPath) => throw ZenonRuntime.NotCalled();
        void ISystemModelManager.set_DynProperties(string bsPath, object p1) => throw ZenonRuntime.NotCalled();
        bool ISystemModelManager.CreateDynProperty(string bsPath) => throw ZenonRuntime.NotCalled();
    }

    /// <summary>A model or group: its name, its GUID and its subgroups.</summary>
    class ZSystemModel : SystemModel, SystemModelGroup
    {
        internal readonly string name, guid;
        readonly List<ZSystemModel> groups;

        public ZSystemModel(JObject m)
        {
            name = (string)m["name"];
            guid = (string)m["guid"];
            groups = (m["groups"] ?? new JArray()).Select(g => new ZSystemModel((JObject)g)).ToList();
        }

        public int Count { get => groups.Count; set => throw ZenonRuntime.NotCalled(); }
        public SystemModelGroup Item(object vIndex) => ZenonRuntime.Pick(groups, vIndex, g => g.name);
        [System.Runtime.CompilerServices.IndexerName("DynProperties")]
        public object this[string bsPath]
        {
            get => bsPath == "Guid" ? guid : bsPath == "Name" ? name : null;
            set => throw ZenonRuntime.NotCalled();
        }

        object ISystemModel.get_DynPropertiesEnum(string bsPath) => throw ZenonRuntime.NotCalled();
        bool ISystemModel.CreateDynProperty(string bsPath) => throw ZenonRuntime.NotCalled();
        object ISystemModelGroup.get_DynPropertiesEnum(string bsPath) => throw ZenonRuntime.NotCalled();
        bool ISystemModelGroup.CreateDynProperty(string bsPath) => throw ZenonRuntime.NotCalled();
    }
}
