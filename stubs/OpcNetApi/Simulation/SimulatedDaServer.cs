// Stands in for an OPC DA server on this machine: an address space of two folders with items of several data types.
// The items under "Simulation" change every second; the items under "Static" keep what was last written to them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Opc.Da;

namespace OpcNetApi.Simulation
{
    public class SimulatedDaServer : SimulatedServer
    {
        private class Node
        {
            public string Name;
            public string ItemId;
            public Type Type;
            public object Value;
            public readonly List<Node> Children = new List<Node>();
            public bool IsItem { get { return Type != null; } }
        }

        private readonly Node m_root = new Node { Name = string.Empty, ItemId = string.Empty };
        private readonly Dictionary<string, Node> m_items = new Dictionary<string, Node>();
        private readonly object m_lock = new object();
        private readonly Random m_random = new Random();
        private long m_tick;

        internal SimulatedDaServer(Guid clsid, string progId, string description)
            : base(clsid, progId, description, Opc.Specification.COM_DA_10, Opc.Specification.COM_DA_20, Opc.Specification.COM_DA_30)
        {
            Node simulation = AddFolder("Simulation");
            AddItem(simulation, "Ramp", typeof(int), 0);
            AddItem(simulation, "Sine", typeof(double), 0.0);
            AddItem(simulation, "Random", typeof(int), 0);
            AddItem(simulation, "Toggle", typeof(bool), false);
            AddItem(simulation, "Time", typeof(DateTime), DateTime.Now);
            AddItem(simulation, "Text", typeof(string), "Text 0");
            Node fixedValues = AddFolder("Static");
            AddItem(fixedValues, "Bool1", typeof(bool), false);
            AddItem(fixedValues, "Int1", typeof(int), 0);
            AddItem(fixedValues, "Float1", typeof(float), 0f);
            AddItem(fixedValues, "String1", typeof(string), string.Empty);
            new Thread(Change) { IsBackground = true, Name = "Simulated DA " + progId }.Start();
        }

        private Node AddFolder(string name)
        {
            Node folder = new Node { Name = name, ItemId = name };
            m_root.Children.Add(folder);
            return folder;
        }

        private void AddItem(Node folder, string name, Type type, object value)
        {
            Node item = new Node { Name = name, ItemId = folder.ItemId + "." + name, Type = type, Value = value };
            folder.Children.Add(item);
            m_items[item.ItemId] = item;
        }

        private void Change()
        {
            while (true)
            {
                Thread.Sleep(1000);
                if (!IsRunning)
                {
                    continue;
                }
                lock (m_lock)
                {
                    m_tick++;
                    m_items["Simulation.Ramp"].Value = (int)(m_tick % 1000);
                    m_items["Simulation.Sine"].Value = Math.Round(Math.Sin(m_tick / 10.0) * 100.0, 3);
                    m_items["Simulation.Random"].Value = m_random.Next(0, 100);
                    m_items["Simulation.Toggle"].Value = (m_tick / 2) % 2 == 1;
                    m_items["Simulation.Time"].Value = DateTime.Now;
                    m_items["Simulation.Text"].Value = "Text " + m_tick;
                }
            }
        }

        /// <summary>Writes a value to an item, converted to the item's data type.</summary>
        public void Write(string itemId, object value)
        {
            lock (m_lock)
            {
                Node item = m_items[itemId];
                item.Value = Convert.ChangeType(value, item.Type, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        internal bool IsItem(string itemId)
        {
            return itemId != null && m_items.ContainsKey(itemId);
        }

        internal ItemValueResult Read(string itemId)
        {
            lock (m_lock)
            {
                Node item = m_items[itemId];
                return new ItemValueResult { ItemName = itemId, Value = item.Value, Quality = Quality.Good, Timestamp = DateTime.Now };
            }
        }

        internal BrowseElement[] Browse(string itemId, BrowseFilters filters)
        {
            Node node = string.IsNullOrEmpty(itemId) ? m_root : Find(m_root, itemId);
            if (node == null)
            {
                throw new System.Runtime.InteropServices.COMException("E_UNKNOWN_ITEM_NAME: " + itemId);
            }
            PropertyID[] wanted = filters != null && filters.PropertyIDs != null ? filters.PropertyIDs : new PropertyID[0];
            bool values = filters != null && filters.ReturnPropertyValues;
            lock (m_lock)
            {
                return node.Children.Select(child => new BrowseElement
                {
                    Name = child.Name,
                    ItemName = child.ItemId,
                    ItemPath = null,
                    IsItem = child.IsItem,
                    HasChildren = child.Children.Count > 0,
                    Properties = child.IsItem ? Properties(child, wanted, values) : null,
                }).ToArray();
            }
        }

        private static ItemProperty[] Properties(Node item, PropertyID[] wanted, bool values)
        {
            List<ItemProperty> properties = new List<ItemProperty>();
            foreach (PropertyID id in wanted)
            {
                // 1: canonical data type, 2: value, 5: access rights (3 = readable and writable).
                if (id.Code == 1)
                {
                    properties.Add(new ItemProperty { ID = id, ItemName = item.ItemId, DataType = item.Type, Value = values ? item.Type : null });
                }
                else if (id.Code == 2)
                {
                    properties.Add(new ItemProperty { ID = id, ItemName = item.ItemId, DataType = item.Type, Value = values ? item.Value : null });
                }
                else if (id.Code == 5)
                {
                    properties.Add(new ItemProperty { ID = id, ItemName = item.ItemId, DataType = typeof(int), Value = values ? (object)3 : null });
                }
            }
            return properties.ToArray();
        }

        private static Node Find(Node node, string itemId)
        {
            foreach (Node child in node.Children)
            {
                if (child.ItemId == itemId)
                {
                    return child;
                }
                Node found = Find(child, itemId);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
