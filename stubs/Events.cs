// Stand-in for the Android plugin's singletons and event dispatcher (namespace UnionAssets.FLE):
// handlers are kept by event name and called in the order they were added.
using System;
using System.Collections.Generic;
using System.Linq;
using UnionAssets.FLE;

namespace UnionAssets.FLE
{
    public delegate void EventHandlerFunction();
    public delegate void DataEventHandlerFunction(CEvent e);

    public class CEvent
    {
        public string name;
        public object data;
    }

    public class EventDispatcher
    {
        readonly List<(string name, Delegate handler)> listeners = new List<(string, Delegate)>();

        public void addEventListener(string eventName, EventHandlerFunction handler) { listeners.Add((eventName, handler)); }
        public void addEventListener(string eventName, DataEventHandlerFunction handler) { listeners.Add((eventName, handler)); }
        public void removeEventListener(string eventName, EventHandlerFunction handler) { listeners.Remove((eventName, handler)); }
        public void removeEventListener(string eventName, DataEventHandlerFunction handler) { listeners.Remove((eventName, handler)); }

        public void dispatch(string eventName, object data = null)
        {
            CEvent e = new CEvent { name = eventName, data = data };
            foreach ((string name, Delegate handler) in listeners.Where(l => l.name == eventName).ToList())
            {
                if (handler is EventHandlerFunction plain) plain();
                else ((DataEventHandlerFunction)handler)(e);
            }
        }
    }
}

/// <summary>One instance of T for the device, made on first use.</summary>
public class SA_Singleton<T> : EventDispatcher where T : new()
{
    public static T instance
    {
        get
        {
            if (!SA_Singletons.instances.TryGetValue(typeof(T), out object made)) SA_Singletons.instances[typeof(T)] = made = new T();
            return (T)made;
        }
    }
}

public static class SA_Singletons
{
    internal static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

    /// <summary>A new device: no plugin state, nobody signed in.</summary>
    internal static void Reset()
    {
        instances.Clear();
        GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
        GooglePlayConnection.Offline = false;
    }
}
