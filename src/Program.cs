/*
 * The start: opens the transition editor on a small document built in code. The settings file may
 * be given as the first argument. The message receiver that prints each message stands in for the
 * rest of the application; the list beside the panel stands in for its node tree: pressing on an
 * entry selects that node and starts a drag of it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LanroRen
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Registered before the config is loaded and before the first selection, so
            // PrintMessage hears the "ConfigLoaded" message that Load sends and every later
            // "SelectionChange".
            hkMessagePump.AddReceiver(PrintMessage);
            Form form = new Form { Text = "Transition Editor", ClientSize = new System.Drawing.Size(1140, 400) };
            form.Controls.Add(new hkTransitionEditor { Dock = DockStyle.Fill });
            ListBox nodeList = new ListBox { Dock = DockStyle.Left, Width = 180 };
            // Added after the filling editor, so WinForms docks the list first: it takes the left
            // 180 pixels and the editor fills what remains.
            form.Controls.Add(nodeList);
            // The first argument is the settings path, else TransitionEditor.cfg beside the
            // executable; Load reads it with File.ReadAllLines, so a missing file throws here
            // before the window opens.
            hkDataStore.Config.Load(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TransitionEditor.cfg"));
            hkTransition trans = BuildDocument();
            // The transition belongs to "Locomotion.hkx", so the list shows only that file's nodes
            // and none from "Swim.hkx".
            hkFile file = trans.ParentFile.QuickDeref(0);
            for (int i = 0; i < file.Nodes.RefCount; i++)
                nodeList.Items.Add(file.Nodes.QuickDeref(i));
            nodeList.MouseDown += (sender, e) =>
            {
                // IndexFromPoint gives a negative value when the press lands below the last entry,
                // and then nothing is selected or dragged.
                int index = nodeList.IndexFromPoint(e.Location);
                if (index < 0)
                    return;
                hkBaseNode node = (hkBaseNode)nodeList.Items[index];
                // Selecting before the drag lets receivers react to the pressed node even if it is
                // dropped nowhere; DoDragDrop does not return until the drag ends.
                hkDataStore.SelectSingleObject(nodeList, node);
                nodeList.DoDragDrop(node, DragDropEffects.All);
            };
            // Sent with a null sender before the message loop starts, so the transition is the
            // selection the window opens with.
            hkDataStore.SelectSingleObject(null, trans);
            Application.Run(form);
        }

        /// <summary>
        /// Prints the message followed by the names of whichever parameters are nodes, e.g.
        /// "SelectionChange Swim to Jump"; a message with no node parameters, such as
        /// "ConfigLoaded", prints alone.
        /// </summary>
        private static object PrintMessage(object sender, string message, object parm1, object parm2, object parm3)
        {
            Console.WriteLine(message + string.Concat(new[] { parm1, parm2, parm3 }.OfType<hkBaseNode>().Select(n => " " + n.Name)));
            return null;
        }

        /// <summary>
        /// Puts the state in the file and links the graph's States list to the state's ParentNodes,
        /// so the graph becomes the state's first parent.
        /// </summary>
        private static hkState AddState(hkFile file, hkBehaviorGraph graph, string name)
        {
            hkState state = file.Add(new hkState(name));
            graph.States.AddRef(state.ParentNodes);
            return state;
        }

        /// <summary>
        /// Gives the effect one parameter, stored at index 0 of both parallel lists.
        /// </summary>
        private static hkCustomTransitionEffect AddEffect(hkFile file, string name, string parm, object value)
        {
            hkCustomTransitionEffect effect = file.Add(new hkCustomTransitionEffect(name));
            effect.CustomNodeParmList.Names.Add(parm);
            effect.CustomNodeParmList.Values.Add(value);
            return effect;
        }

        // builds the document, with a wildcard transition "Any to Idle", and returns its transition
        // from "Swim" to "Jump"
        public static hkTransition BuildDocument()
        {
            // A second file whose graph is reached only through the file reference below; its
            // nodes are not in the main file, so pickers opened on main-file nodes never list
            // them.
            hkFile swimFile = new hkFile("Swim.hkx");
            hkBehaviorGraph swimGraph = swimFile.Add(new hkBehaviorGraph("Swim Graph"));
            AddState(swimFile, swimGraph, "Tread Water");
            AddState(swimFile, swimGraph, "Swim Forward");

            hkFile file = new hkFile("Locomotion.hkx");
            hkBehaviorGraph graph = file.Add(new hkBehaviorGraph("Locomotion Graph"));
            hkState idle = AddState(file, graph, "Idle");
            hkState swim = AddState(file, graph, "Swim");
            hkState jump = AddState(file, graph, "Jump");
            hkModifierGenerator modGen = file.Add(new hkModifierGenerator("Swim Modifiers"));
            hkBehaviorFileReference swimRef = file.Add(new hkBehaviorFileReference("Swim Behavior"));
            // These links chain Swim through ParentNodes to the other file's graph:
            // MakeTopGraphDirty starting from "Tread Water" follows first parents Swim Graph, Swim
            // Behavior, Swim Modifiers, Swim and Locomotion Graph, so the graph it marks is
            // "Locomotion Graph".
            swim.ChildNode.AddRef(modGen.ParentNodes);
            modGen.ChildNode.AddRef(swimRef.ParentNodes);
            swimRef.Target.AddRef(swimGraph.ParentNodes);
            hkBehaviorGraph jumpGraph = file.Add(new hkBehaviorGraph("Jump Graph"));
            jump.ChildNode.AddRef(jumpGraph.ParentNodes);
            AddState(file, jumpGraph, "Take Off");
            AddState(file, jumpGraph, "Land");

            hkEvent dive = file.Add(new hkEvent("Dive"));
            hkEvent surface = file.Add(new hkEvent("Surface"));
            hkEvent jumpEvent = file.Add(new hkEvent("Jump Pressed"));
            // Only "Blend" gets linked to the transition; the other effects and the "On Ground"
            // condition give the pickers alternatives to list.
            hkCustomTransitionEffect blend = AddEffect(file, "Blend", "m_duration", 0.5f);
            AddEffect(file, "Cross Fade", "m_duration", 0.25f);
            AddEffect(file, "Pop", "m_flags", 0);
            hkCustomCondition inWater = file.Add(new hkCustomCondition("In Water"));
            file.Add(new hkCustomCondition("On Ground"));

            hkTransition trans = file.Add(new hkTransition("Swim to Jump"));
            graph.Transitions.AddRef(trans.ParentNodes);
            // The transition links to the states' TransitionsOut and TransitionsIn rather than
            // their ParentNodes, so removing these links never auto-deletes a state.
            trans.StateFrom.AddRef(swim.TransitionsOut);
            trans.StateTo.AddRef(jump.TransitionsIn);
            // Event, effect, condition and window event link to ParentNodes, so the transition
            // counts as a parent of each.
            trans.Event.AddRef(jumpEvent.ParentNodes);
            trans.TransitionEffect.AddRef(blend.ParentNodes);
            trans.Condition.AddRef(inWater.ParentNodes);
            // Only the trigger window's begin event is set; the other three window events stay
            // empty and read as "(none)".
            trans.TriggerWindowBeginEvent.AddRef(dive.ParentNodes);
            trans.TriggerWindowBeginTime = 0.1f;
            trans.InterruptionPriority = 2;
            trans.UseFromStateDuringTransition = true;

            // The wildcard has no StateFrom, so its source state reads "(none)" from GetTargetName
            // and null from QuickDeref(0).
            hkTransition wildcard = file.Add(new hkTransition("Any to Idle") { IsGlobalWildcard = true });
            graph.Transitions.AddRef(wildcard.ParentNodes);
            wildcard.StateTo.AddRef(idle.TransitionsIn);
            wildcard.Event.AddRef(surface.ParentNodes);
            return trans;
        }
    }
}
