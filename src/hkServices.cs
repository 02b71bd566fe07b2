/*
 * The editor's services: the message pump that carries notifications between panels, the undo
 * system's named groups, and the data store with the current selection, the playback config, drag
 * and drop filtering and the dirty flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LanroRen
{
    public static class hkMessagePump
    {
        public delegate object Callback(object sender, string message, object parm1, object parm2, object parm3);

        private static readonly List<Callback> s_receivers = new List<Callback>();

        public static void AddReceiver(Callback callback)
        {
            s_receivers.Add(callback);
        }

        // every receiver hears the message, the sender included
        public static void Send(object sender, string message, object parm1, object parm2, object parm3)
        {
            foreach (Callback callback in s_receivers.ToArray())
                callback(sender, message, parm1, parm2, parm3);
        }
    }

    public static class hkUndoSystem
    {
        // names of the undo steps recorded so far, oldest first
        public static readonly List<string> Steps = new List<string>();
        private static int s_depth;
        private static int s_disabled;

        public static void BeginGroup(string name)
        {
            s_depth++;
        }

        // closing the outermost group ends one undo step under its name
        public static void EndGroup(string name)
        {
            if (--s_depth == 0 && s_disabled == 0)
                Steps.Add(name);
        }

        public static void Disable()
        {
            s_disabled++;
        }

        public static void Enable()
        {
            s_disabled--;
        }
    }

    // settings read from key=value lines; whole numbers are kept as int, the rest as strings
    public class hkConfig
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public object GetValue(string key)
        {
            object value;
            m_values.TryGetValue(key, out value);
            return value;
        }

        public void Load(string path)
        {
            m_values.Clear();
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq < 0 || line.TrimStart().StartsWith("#"))
                    continue;
                string text = line.Substring(eq + 1).Trim();
                int number;
                m_values[line.Substring(0, eq).Trim()] = Int32.TryParse(text, out number) ? (object)number : text;
            }
            hkMessagePump.Send(this, "ConfigLoaded", null, null, null);
        }
    }

    public static class hkDataStore
    {
        public static readonly hkConfig Config = new hkConfig();
        public static hkBaseNode SelectedObject { get; private set; }

        public static void SelectSingleObject(object sender, hkBaseNode node)
        {
            SelectedObject = node;
            hkMessagePump.Send(sender, "SelectionChange", node, null, null);
        }

        // the dragged node when the drag data carries a node of the given type
        public static hkBaseNode GetFilteredDraggedObject(DragEventArgs e, Type type, hkBaseNode target, bool allowReplace, bool dropping)
        {
            object data = e.Data == null ? null : e.Data.GetData(type);
            return type.IsInstanceOfType(data) ? (hkBaseNode)data : null;
        }

        // marks the outermost behavior graph above the node
        public static void MakeTopGraphDirty(hkBaseNode node)
        {
            hkBaseNode top = null;
            for (hkBaseNode n = node; n != null; n = n.ParentNodes.QuickDeref(0))
            {
                if (n is hkBehaviorGraph)
                    top = n;
            }
            if (top != null)
                top.DirtyFlags |= hkDirtyFlags.All;
        }

        public static void SetDirtyFlags(hkBaseNode node, hkDirtyFlags flags)
        {
            node.DirtyFlags |= flags;
        }

        public static void SetDirtyFlagsOnParents(hkBaseNode node, hkDirtyFlags flags)
        {
            for (int i = 0; i < node.ParentNodes.RefCount; i++)
            {
                hkBaseNode parent = node.ParentNodes.QuickDeref(i);
                if (parent != null)
                {
                    parent.DirtyFlags |= flags;
                    SetDirtyFlagsOnParents(parent, flags);
                }
            }
        }
    }
}
