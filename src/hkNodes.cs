/*
 * The behavior graph's data model: nodes and the two-way references between them. Every reference
 * has a partner list on the referenced node, so AddRef, RemoveRefAt and ClearRefs keep both sides in
 * step. A deleted node leaves its file and drops its own lists; references that still point at it
 * are then missing.
 */
using System.Collections.Generic;
using System.Reflection;

namespace LanroRen
{
    /// <summary>
    /// The class tag each node carries; the picker requires both this tag and the runtime type to
    /// match, and conditions carry CustomBool.
    /// </summary>
    public enum hkClassEnum
    {
        File,
        Event,
        CustomTransitionEffect,
        CustomBool,
        State,
        Transition,
        BehaviorGraph,
        BehaviorRef,
        ModifierGenerator
    }

    /// <summary>
    /// Bits OR-ed into a node's DirtyFlags; All sets every bit, Name included.
    /// </summary>
    [System.Flags]
    public enum hkDirtyFlags
    {
        Name = 1,
        All = ~0
    }

    /// <summary>
    /// One end of a two-way link list: each link is stored once here and once in the partner list
    /// on the other node.
    /// </summary>
    public abstract class hkRefMaker
    {
        /// <summary>
        /// May be null, as for the panel's holder list; RemoveRefAt checks for that before
        /// auto-deleting.
        /// </summary>
        public readonly hkBaseNode Owner;
        // each entry is the partner list on the referenced node
        internal readonly List<hkRefMaker> m_refs = new List<hkRefMaker>();

        protected hkRefMaker(hkBaseNode owner)
        {
            Owner = owner;
        }

        public int RefCount
        {
            get { return m_refs.Count; }
        }

        /// <summary>
        /// True when the linked node has been deleted; the index must be in range, as list indexing
        /// throws otherwise.
        /// </summary>
        public bool RefMissing(int i)
        {
            return m_refs[i].Owner.IsDeleted;
        }

        /// <summary>
        /// An out-of-range index or a deleted target gives null instead of throwing, so
        /// QuickDeref(0) on an empty list is null.
        /// </summary>
        public hkBaseNode QuickDeref(int i)
        {
            return (i >= 0 && i < RefCount && !RefMissing(i)) ? m_refs[i].Owner : null;
        }

        /// <summary>
        /// Duplicates are not checked: adding the same pair twice leaves two entries on each side.
        /// </summary>
        public void AddRef(hkRefMaker other)
        {
            m_refs.Add(other);
            other.m_refs.Add(this);
        }

        /// <summary>
        /// Auto-deleting applies only when the partner is the linked node's ParentNodes, i.e. this
        /// list held it as a child: when "Blend" loses its only link from a TransitionEffect while
        /// auto-deleting is on, Blend is deleted.
        /// </summary>
        public void RemoveRefAt(int i)
        {
            hkRefMaker other = m_refs[i];
            m_refs.RemoveAt(i);
            // List.Remove drops only the first entry holding this list, so with a duplicated pair
            // one link remains on each side.
            other.m_refs.Remove(this);
            // a node that has just lost its last parent goes too while auto-deleting is on
            if (hkRefUtils.AutoDeleting && other.Owner != null && other == other.Owner.ParentNodes && other.RefCount == 0)
                other.Owner.Delete();
        }

        /// <summary>
        /// Works from the end so earlier indexes stay valid; every removal can trigger an
        /// auto-delete.
        /// </summary>
        public void ClearRefs()
        {
            while (RefCount > 0)
                RemoveRefAt(RefCount - 1);
        }
    }

    /// <summary>
    /// Typed view over the same links; T only shapes what the dereferencing methods return.
    /// </summary>
    public class hkRefMaker<T> : hkRefMaker where T : hkBaseNode
    {
        public hkRefMaker(hkBaseNode owner) : base(owner)
        {
        }

        /// <summary>
        /// Unlike QuickDeref, this returns deleted nodes too and throws on a bad index; a target
        /// that is not a T gives null.
        /// </summary>
        public T Deref(int i)
        {
            return m_refs[i].Owner as T;
        }

        /// <summary>
        /// Hides rather than overrides, so a call through a plain hkRefMaker reference returns
        /// hkBaseNode.
        /// </summary>
        public new T QuickDeref(int i)
        {
            return base.QuickDeref(i) as T;
        }
    }

    /// <summary>
    /// A counter, so Begin/End pairs nest and auto-deleting stays on until every Begin has had its
    /// End.
    /// </summary>
    public static class hkRefUtils
    {
        private static int s_autoDeleting;

        internal static bool AutoDeleting
        {
            get { return s_autoDeleting > 0; }
        }

        public static void BeginAutoDeleting()
        {
            s_autoDeleting++;
        }

        public static void EndAutoDeleting()
        {
            s_autoDeleting--;
        }
    }

    public class hkBaseNode
    {
        public string Name;
        public readonly hkClassEnum ClassType;
        public hkDirtyFlags DirtyFlags;
        /// <summary>
        /// Set by Delete and never cleared; links that still point at the node report it through
        /// RefMissing.
        /// </summary>
        public bool IsDeleted { get; private set; }
        /// <summary>
        /// Partners are the parents' role lists, such as a graph's States or a transition's Event.
        /// </summary>
        public readonly hkRefMaker<hkBaseNode> ParentNodes;
        /// <summary>
        /// Partner is a file's Nodes list; QuickDeref(0) gives the node's file.
        /// </summary>
        public readonly hkRefMaker<hkFile> ParentFile;

        public hkBaseNode(hkClassEnum classType, string name)
        {
            ClassType = classType;
            Name = name;
            ParentNodes = new hkRefMaker<hkBaseNode>(this);
            ParentFile = new hkRefMaker<hkFile>(this);
        }

        /// <summary>
        /// Leaves the file by ordinary removal, then empties each hkRefMaker field on this side
        /// only; partners keep their entries, which now report RefMissing, and no child is
        /// auto-deleted because no RemoveRefAt runs. Deleting "Swim Modifiers" leaves "Swim
        /// Behavior" alive while Swim's ChildNode shows it as missing.
        /// </summary>
        public void Delete()
        {
            IsDeleted = true;
            ParentFile.ClearRefs();
            // GetFields returns public fields, which covers ParentNodes, ParentFile and every role
            // list the shown subclasses declare.
            foreach (FieldInfo field in GetType().GetFields())
            {
                hkRefMaker refs = field.GetValue(this) as hkRefMaker;
                if (refs != null)
                    refs.m_refs.Clear();
            }
        }

        /// <summary>
        /// List boxes and pickers display nodes through this, so they show the Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    // a behavior file: it holds the document's nodes
    public class hkFile : hkBaseNode
    {
        /// <summary>
        /// Partners are the member nodes' ParentFile lists, in the order the nodes were added.
        /// </summary>
        public readonly hkRefMaker<hkBaseNode> Nodes;

        public hkFile(string name) : base(hkClassEnum.File, name)
        {
            Nodes = new hkRefMaker<hkBaseNode>(this);
        }

        /// <summary>
        /// Returns the node with its own type so it can be assigned in one step; adding a node to a
        /// second file gives it a second ParentFile entry, and QuickDeref(0) still names the first.
        /// </summary>
        public T Add<T>(T node) where T : hkBaseNode
        {
            node.ParentFile.AddRef(Nodes);
            return node;
        }
    }

    public class hkEvent : hkBaseNode
    {
        public hkEvent(string name) : base(hkClassEnum.Event, name)
        {
        }
    }

    public class hkCustomCondition : hkBaseNode
    {
        public hkCustomCondition(string name) : base(hkClassEnum.CustomBool, name)
        {
        }
    }

    public class hkCustomNodeParmList
    {
        // parallel lists: Values[i] is the value of the parameter Names[i]
        public readonly List<string> Names = new List<string>();
        public readonly List<object> Values = new List<object>();
    }

    public class hkCustomTransitionEffect : hkBaseNode
    {
        public readonly hkCustomNodeParmList CustomNodeParmList = new hkCustomNodeParmList();

        public hkCustomTransitionEffect(string name) : base(hkClassEnum.CustomTransitionEffect, name)
        {
        }
    }

    public class hkState : hkBaseNode
    {
        public readonly hkRefMaker<hkBaseNode> ChildNode;
        /// <summary>
        /// Partners are transitions' StateFrom and StateTo lists, which keeps states out of the
        /// auto-delete rule.
        /// </summary>
        public readonly hkRefMaker<hkTransition> TransitionsOut, TransitionsIn, NestedTransitionsOut, NestedTransitionsIn;

        public hkState(string name) : base(hkClassEnum.State, name)
        {
            ChildNode = new hkRefMaker<hkBaseNode>(this);
            TransitionsOut = new hkRefMaker<hkTransition>(this);
            TransitionsIn = new hkRefMaker<hkTransition>(this);
            NestedTransitionsOut = new hkRefMaker<hkTransition>(this);
            NestedTransitionsIn = new hkRefMaker<hkTransition>(this);
        }
    }

    public class hkBehaviorGraph : hkBaseNode
    {
        public readonly hkRefMaker<hkState> States;
        public readonly hkRefMaker<hkTransition> Transitions;

        public hkBehaviorGraph(string name) : base(hkClassEnum.BehaviorGraph, name)
        {
            States = new hkRefMaker<hkState>(this);
            Transitions = new hkRefMaker<hkTransition>(this);
        }
    }

    public class hkModifierGenerator : hkBaseNode
    {
        public readonly hkRefMaker<hkBaseNode> ChildNode;

        public hkModifierGenerator(string name) : base(hkClassEnum.ModifierGenerator, name)
        {
            ChildNode = new hkRefMaker<hkBaseNode>(this);
        }
    }

    public class hkBehaviorFileReference : hkBaseNode
    {
        // the root graph of the referenced behavior
        public readonly hkRefMaker<hkBehaviorGraph> Target;

        public hkBehaviorFileReference(string name) : base(hkClassEnum.BehaviorRef, name)
        {
            Target = new hkRefMaker<hkBehaviorGraph>(this);
        }

        /// <summary>
        /// Null when no graph is set or the graph was deleted.
        /// </summary>
        public hkBaseNode GetTargetNode()
        {
            return Target.QuickDeref(0);
        }
    }

    public class hkTransition : hkBaseNode
    {
        public bool Disabled, DisallowRandomTransition, DisallowReturnToPreviousState, AbutAtEndOfFromState;
        public bool IsGlobalWildcard, IsLocalWildcard, AllowSelfTransition, DoNotInterruptWhilePlaying, UseFromStateDuringTransition;
        public float Duration;
        public int InterruptionPriority;
        // window times in seconds
        public float TriggerWindowBeginTime, TriggerWindowEndTime, InitiateWindowBeginTime, InitiateWindowEndTime;
        /// <summary>
        /// The picker leaves a single entry in any list it assigns, and readers use index 0.
        /// </summary>
        public readonly hkRefMaker<hkState> StateFrom, StateTo, NestedStateFrom, NestedStateTo;
        public readonly hkRefMaker<hkEvent> Event, TriggerWindowBeginEvent, TriggerWindowEndEvent, InitiateWindowBeginEvent, InitiateWindowEndEvent;
        public readonly hkRefMaker<hkCustomTransitionEffect> TransitionEffect;
        public readonly hkRefMaker<hkCustomCondition> Condition;

        public hkTransition(string name) : base(hkClassEnum.Transition, name)
        {
            StateFrom = new hkRefMaker<hkState>(this);
            StateTo = new hkRefMaker<hkState>(this);
            NestedStateFrom = new hkRefMaker<hkState>(this);
            NestedStateTo = new hkRefMaker<hkState>(this);
            Event = new hkRefMaker<hkEvent>(this);
            TriggerWindowBeginEvent = new hkRefMaker<hkEvent>(this);
            TriggerWindowEndEvent = new hkRefMaker<hkEvent>(this);
            InitiateWindowBeginEvent = new hkRefMaker<hkEvent>(this);
            InitiateWindowEndEvent = new hkRefMaker<hkEvent>(this);
            TransitionEffect = new hkRefMaker<hkCustomTransitionEffect>(this);
            Condition = new hkRefMaker<hkCustomCondition>(this);
        }
    }
}
