// Stand-in for the platform (host program): the event center through which the module asks the
// host for things (the selected tree node) and tells it about new data (a new surface node).

using System;
using System.Collections.Generic;

namespace TGS.ModuleInterface.EventCenter
{
    public class EventHelper
    {
        private static readonly EventHelper instance = new EventHelper();

        private readonly Dictionary<int, Func<object, object>> handlers = new Dictionary<int, Func<object, object>>();

        public static EventHelper Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The host registers its handler for an event id; a later one replaces it.
        /// </summary>
        public void Register(int eventId, Func<object, object> handler)
        {
            handlers[eventId] = handler;
        }

        /// <summary>
        /// Calls the handler registered for the event id and returns its result, or null when
        /// there is none.
        /// </summary>
        public object Invoke(int eventId, object argument)
        {
            Func<object, object> handler;
            if (!handlers.TryGetValue(eventId, out handler))
            {
                return null;
            }
            return handler(argument);
        }
    }

    public static class EventDefine
    {
        /// <summary>
        /// A surface was added; the argument is its guid.
        /// </summary>
        public const int AddSurfceNodToTreeView = 1001;

        public enum EventMain
        {
            /// <summary>
            /// The user picks a tree node; the argument is an int[] of the node type ids
            /// accepted, the result the TreeListNode or null.
            /// </summary>
            SelectedTreeNode = 13,
        }
    }
}
