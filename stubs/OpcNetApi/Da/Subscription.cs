// Stands in for Opc.Da.Subscription, Opc.Da.ISubscription, Opc.Da.SubscriptionState and the DataChanged delegate of
// the OPC .NET API: a group of items on a DA server whose changed values are sent to the client every UpdateRate ms.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Opc.Da
{
    public delegate void DataChangedEventHandler(object subscriptionHandle, object requestHandle, ItemValueResult[] values);

    public interface ISubscription
    {
    }

    public class SubscriptionState
    {
        public string Name { get; set; }
        public int UpdateRate { get; set; }
        public int KeepAlive { get; set; }
        public object ClientHandle { get; set; }
    }

    public class Subscription : ISubscription
    {
        private readonly Server m_server;
        private readonly SubscriptionState m_state;
        private readonly List<Item> m_items = new List<Item>();
        // What was last sent per item, so that only changes go out.
        private readonly Dictionary<string, string> m_lastSent = new Dictionary<string, string>();
        private volatile bool m_active;

        internal Subscription(Server server, SubscriptionState state)
        {
            m_server = server;
            m_state = state;
        }

        public string Name { get { return m_state.Name; } }

        public Item[] Items
        {
            get
            {
                lock (m_items)
                {
                    return m_items.ToArray();
                }
            }
        }

        public event DataChangedEventHandler DataChanged;

        public ItemResult[] AddItems(Item[] items)
        {
            List<ItemResult> results = new List<ItemResult>();
            lock (m_items)
            {
                foreach (Item item in items)
                {
                    ItemResult result = new ItemResult { ItemName = item.ItemName, ItemPath = item.ItemPath };
                    if (m_server.Simulated.IsItem(item.ItemName))
                    {
                        result.ResultID = ResultID.S_OK;
                        if (!m_items.Any(i => i.ItemName == item.ItemName))
                        {
                            m_items.Add(new Item { ItemName = item.ItemName, ItemPath = item.ItemPath });
                        }
                    }
                    else
                    {
                        result.ResultID = ResultID.E_UNKNOWN_ITEM_NAME;
                    }
                    results.Add(result);
                }
            }
            return results.ToArray();
        }

        public void RemoveItems(ItemIdentifier[] items)
        {
            lock (m_items)
            {
                foreach (ItemIdentifier item in items)
                {
                    m_items.RemoveAll(i => i.ItemName == item.ItemName);
                    m_lastSent.Remove(item.ItemName);
                }
            }
        }

        internal void Start()
        {
            m_active = true;
            new Thread(Run) { IsBackground = true, Name = "OPC DA subscription " + m_state.Name }.Start();
        }

        internal void Stop()
        {
            m_active = false;
        }

        private void Run()
        {
            while (m_active)
            {
                Thread.Sleep(Math.Max(m_state.UpdateRate, 50));
                if (!m_active || !m_server.Simulated.IsAlive(m_server))
                {
                    continue;
                }
                List<ItemValueResult> changed = new List<ItemValueResult>();
                lock (m_items)
                {
                    foreach (Item item in m_items)
                    {
                        ItemValueResult value = m_server.Simulated.Read(item.ItemName);
                        string key = value.Quality.GetCode() + "|" + Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture);
                        string last;
                        if (!m_lastSent.TryGetValue(item.ItemName, out last) || last != key)
                        {
                            m_lastSent[item.ItemName] = key;
                            value.ItemPath = item.ItemPath;
                            changed.Add(value);
                        }
                    }
                }
                DataChangedEventHandler handler = DataChanged;
                if (changed.Count > 0 && handler != null && m_active)
                {
                    handler(m_state.ClientHandle, null, changed.ToArray());
                }
            }
        }
    }
}
