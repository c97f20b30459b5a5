using System;
using System.Collections.Generic;

namespace ZenonConnector
{
    /// <summary>
    /// The equipment-model groups of the project, GUID to name.
    /// </summary>
    static class EquipmentModelHelper
    {
        public static Dictionary<Guid, string> _EquipmentModelGroups = new Dictionary<Guid, string>();
    }
}
