/*
 * Binds one transition node to the editor panel. Populate copies the transition's properties into
 * the controls, and most control handlers write a single change back inside a named undo group.
 * The m_initializing flag is raised while Populate or an update routine writes to controls, so the
 * CheckedChanged, ValueChanged and similar handlers fired by those writes return without touching
 * the data. From and to states are chosen by name from the parent behavior graph, and nested
 * states from the graph that FindNestedBehaviorGraph finds beneath the chosen state. The effect's
 * duration is stored in the effect's custom parameter list under "m_duration" and is shown in
 * seconds or frames according to the playback config.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanroRen
{
    public partial class hkTransitionEditor : hkScratchPadBase
    {
        // member variables
        protected hkObjectSelectorHelper m_triggerBeginHelper;
        /// <summary>
        /// Like m_triggerBeginHelper above, each of these helpers is tied to one row of
        /// fromStateGrid and is replaced by a new instance on every Populate.
        /// </summary>
        protected hkObjectSelectorHelper m_triggerEndHelper;
        protected hkObjectSelectorHelper m_initiateBeginHelper;
        protected hkObjectSelectorHelper m_initiateEndHelper;

        // get the transition base
        protected hkTransition GetTransition()
        {
            // The edited node is the first entry of m_nodeRef; the as-cast yields null when that
            // entry is missing or is not a transition, which Populate and a few handlers check
            // for.
            return m_nodeRef.QuickDeref(0) as hkTransition;
        }

        public hkTransitionEditor()
        {
            InitializeComponent();
            // Registering with the message pump lets OnMessage rebuild the panel when config
            // messages arrive.
            hkMessagePump.AddReceiver(OnMessage);
            // Populate is passed as both callbacks of the base initialisation, together with the
            // node type this editor accepts and the title bar.
            base.Init(typeof(hkTransition), scratchPadBar, Populate, Populate);
        }

        #region Populate

        // function that populates the window based on the current data
        protected void Populate()
        {
            // Without the bar the base Init has not run yet, so there is nothing to fill.
            if (m_theScratchPadBar == null)
                return;

            // Set before any control is written: each assignment below raises that control's
            // change event, and the handlers return early while this flag is true instead of
            // writing the same value back as an undoable edit.
            m_initializing = true;
            hkTransition transition = GetTransition();
            // On a missing transition the controls keep whatever they showed last; only the flag
            // is reset.
            if (transition == null)
            {
                m_initializing = false;

                return;
            }

            // this
            disableCheckBox.Checked = transition.Disabled;
            disallowRandomTransitionCheckBox.Checked = transition.DisallowRandomTransition;
            disallowReturnToPreviousStateCheckBox.Checked = transition.DisallowReturnToPreviousState;
            effectTextBox_Update();
            // Seeds the spinner from the transition's own Duration; durationSpinner_Update right
            // after replaces the value with the effect's m_duration when the effect has a float
            // one, or with 0 otherwise.
            durationSpinner.Init(transition.Duration, 3, 0f, 5f, 0f, 100f);
            durationSpinner_Update();
            abutAtEndOfFromStateCheckBox.Checked = transition.AbutAtEndOfFromState;
            ShowEventName();

            // from state
            hkState fromState = transition.StateFrom.QuickDeref(0);
            // The top-level combo lists the parent graph's states only when a from state is set;
            // with none it holds just "(none)", and with one it has no "(none)" entry.
            InitStateListComboBox(fromStateComboBox, fromState);
            // A concrete from state enables nested-state picking and greys out the wildcard
            // options; without one the wildcard radios and the self-transition box are enabled and
            // read back from the flags.
            if (fromState != null)
            {
                fromNestedStateComboBox.Enabled = true;
                InitNestedStateListComboBox(fromNestedStateComboBox, fromState, transition.NestedStateFrom.QuickDeref(0));
                editFromNestedStateButton.Enabled = true;
                wildcardGlobalRadio.Enabled = false;
                wildcardLocalRadio.Enabled = false;
                wildcardBothRadio.Enabled = false;
                allowSelfTransitionCheckBox.Enabled = false;
            }
            else
            {
                fromNestedStateComboBox.Enabled = false;
                editFromNestedStateButton.Enabled = false;
                wildcardGlobalRadio.Enabled = true;
                // Flags map to radios as global only to Global, local only to Local, both to Both;
                // with neither flag set no radio is checked.
                wildcardGlobalRadio.Checked = transition.IsGlobalWildcard && (!transition.IsLocalWildcard);
                wildcardLocalRadio.Enabled = true;
                wildcardLocalRadio.Checked = transition.IsLocalWildcard && (!transition.IsGlobalWildcard);
                wildcardBothRadio.Enabled = true;
                wildcardBothRadio.Checked = (transition.IsGlobalWildcard) && (transition.IsLocalWildcard);
                allowSelfTransitionCheckBox.Enabled = true;
                allowSelfTransitionCheckBox.Checked = transition.AllowSelfTransition;
            }

            // The grid is rebuilt from scratch each time: four rows, with the row label in column
            // 0 and a helper per row created below.
            fromStateGrid.ClearAll();
            fromStateGrid.Rows.Add(4);
            fromStateGrid[0, 0].Value = "Trigger Window Begin";
            fromStateGrid[0, 1].Value = "Trigger Window End";
            fromStateGrid[0, 2].Value = "Initiate Window Begin";
            fromStateGrid[0, 3].Value = "Initiate Window End";

            // Each helper gets its row index, the transition, the names of a time property and an
            // event property with an undo label for each, and triggerChangeCallback.
            m_triggerBeginHelper = new hkObjectSelectorHelper(fromStateGrid, 0, 1, transition, "TriggerWindowBeginTime", -1, "Changed Trigger Begin Time of Transition", "TriggerWindowBeginEvent", -1, "Changed Trigger Begin Event of Transition", typeof(hkEvent), null, transition.ParentFile.Deref(0), hkClassEnum.Event, true, true, "Event", true, triggerChangeCallback, true);
            m_triggerEndHelper = new hkObjectSelectorHelper(fromStateGrid, 1, 1, transition, "TriggerWindowEndTime", -1, "Changed Trigger End Time of Transition", "TriggerWindowEndEvent", -1, "Changed Trigger End Event of Transition", typeof(hkEvent), null, transition.ParentFile.Deref(0), hkClassEnum.Event, true, true, "Event", true, triggerChangeCallback, true);
            m_initiateBeginHelper = new hkObjectSelectorHelper(fromStateGrid, 2, 1, transition, "InitiateWindowBeginTime", -1, "Changed Initiate Begin Time of Transition", "InitiateWindowBeginEvent", -1, "Changed Initiate Begin Event of Transition", typeof(hkEvent), null, transition.ParentFile.Deref(0), hkClassEnum.Event, true, true, "Event", true, triggerChangeCallback, true);
            m_initiateEndHelper = new hkObjectSelectorHelper(fromStateGrid, 3, 1, transition, "InitiateWindowEndTime", -1, "Changed Initiate End Time of Transition", "InitiateWindowEndEvent", -1, "Changed Initiate End Event of Transition", typeof(hkEvent), null, transition.ParentFile.Deref(0), hkClassEnum.Event, true, true, "Event", true, triggerChangeCallback, true);

            // Column 0 and column 2 are locked after the helpers have been created.
            fromStateGrid[0, 0].ReadOnly = true;
            fromStateGrid[0, 1].ReadOnly = true;
            fromStateGrid[0, 2].ReadOnly = true;
            fromStateGrid[0, 3].ReadOnly = true;
            fromStateGrid[2, 0].ReadOnly = true;
            fromStateGrid[2, 1].ReadOnly = true;
            fromStateGrid[2, 2].ReadOnly = true;
            fromStateGrid[2, 3].ReadOnly = true;

            // to state
            hkState toState = transition.StateTo.QuickDeref(0);
            InitStateListComboBox(toStateComboBox, toState);
            // There is no wildcard case on the to side, so the nested combo is always filled; with
            // no to state FindNestedBehaviorGraph returns null and the list holds only "(none)".
            InitNestedStateListComboBox(toNestedStateComboBox, toState, transition.NestedStateTo.QuickDeref(0));

            // flags
            doNotInterruptCheckBox.Checked = transition.DoNotInterruptWhilePlaying;
            // The text is written as is; priorityTextChange validates it only when the user
            // commits.
            priorityTextBox.Text = transition.InterruptionPriority.ToString();

            // conditions
            UpdateConditionTextBox();

            // animation flag
            fromStateRadio.Checked = transition.UseFromStateDuringTransition;
            // Both radios are set explicitly so exactly one ends up checked; their handlers are
            // suppressed by m_initializing.
            toStateRadio.Checked = !transition.UseFromStateDuringTransition;

            m_initializing = false;
        }

        #endregion


        // receive a message
        public override object OnMessage(object sender, string message, object parm1, object parm2, object parm3)
        {
            // durationSpinner_Update reads Playback.TimeDisplayUnits and Playback.SamplesPerSecond
            // from the config, so a loaded or edited config rebuilds the whole panel.
            if (message == "ConfigLoaded" || message == "ConfigEdited")
            {
                Populate();
            }
            // Every message is still forwarded to the base, and this override returns null
            // whatever the base returns.
            base.OnMessage(sender, message, parm1, parm2, parm3);
            return null;
        }

        private void disableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Returns while Populate sets the box, so refreshing the panel never records an undo
            // step; the other toggle handlers use the same guard.
            if (m_initializing)
                return;

            hkTransition trans = GetTransition();

            // The property write sits between matching BeginGroup and EndGroup labels so it
            // becomes one undo step.
            hkUndoSystem.BeginGroup("Toggle Disable Setting of Transition");
            trans.Disabled = disableCheckBox.Checked;
            hkUndoSystem.EndGroup("Toggle Disable Setting of Transition");

        }

        #region Event Stuff

        // gets the name of the target and displays it
        protected void ShowEventName()
        {
            hkRefMaker<hkEvent> target = GetTransition().Event;
            hkNameEditHelper.ShowTargetNameInTextBox(eventTextBox, target, 0, "event");

            // Turn off some of the controls if the event is missing
            bool enable = (target.RefCount > 0) && (target.QuickDeref(0) != null);
            raiseEventButton.Enabled = enable;
            editEventButton.Enabled = enable;
        }

        private void chooseEventButton_Click(object sender, EventArgs e)
        {
            // The picker receives the Event reference itself; when it returns true this handler
            // only notifies and refreshes, so any assignment happens inside the picker.
            bool ok = hkSelectObjectsForm.PickAndAssignSingleChild("Transition", GetTransition(), "Event", GetTransition().Event, hkClassEnum.Event, typeof(hkEvent), false);
            // FrameworkDataChange names the transition and the "Event" property with -1 in the
            // last slot; nothing is sent when the pick is cancelled.
            if (ok)
            {
                // notify the app
                hkMessagePump.Send(this, "FrameworkDataChange", GetTransition(), "Event", -1);

                ShowEventName();
            }
        }

        private void editEventButton_Click(object sender, EventArgs e)
        {
            // Hands the event to SelectSingleObject; without a reference nothing happens.
            if (GetTransition().Event.RefCount > 0)
                hkDataStore.SelectSingleObject(this, GetTransition().Event.Deref(0));
        }

        private void raiseEventButton_Click(object sender, EventArgs e)
        {
            // Raise posts an EventRequest carrying the event object and leaves the transition
            // unchanged.
            if (GetTransition().Event.RefCount > 0)
                hkMessagePump.Send(this, "EventRequest", GetTransition().Event.Deref(0), null, null);
        }

        #endregion

        #region Duration

        // update the value of the duration spinner
        private void durationSpinner_Update()
        {
            // Called from Populate and after an effect change, so it saves and restores
            // m_initializing rather than clearing it: inside Populate the flag must still be true
            // afterwards.
            hkTransition trans = GetTransition();
            if (trans != null)
            {
                hkCustomTransitionEffect customEffect = trans.TransitionEffect.QuickDeref(0);
                if (customEffect != null)
                {
                    // The duration is a named parameter of the custom effect, found by position in
                    // the parallel Names and Values lists.
                    int index = customEffect.CustomNodeParmList.Names.IndexOf("m_duration");
                    // Only a float value is shown; a missing name or any other type falls through
                    // to the disabled state at the end.
                    if (index != -1 && customEffect.CustomNodeParmList.Values[index] is float)
                    {
                        bool init = m_initializing;
                        m_initializing = true;

                        // "Frames" shows whole frames; any other value, or none, shows seconds.
                        string timeDisplayUnits = (string)hkDataStore.Config.GetValue("Playback.TimeDisplayUnits");
                        if ((timeDisplayUnits != null) && (timeDisplayUnits == "Frames"))
                        {
                            int samplesPerSecond = (int)hkDataStore.Config.GetValue("Playback.SamplesPerSecond");
                            // Example: 0.5 s at 30 samples per second gives 15 frames; if that
                            // exceeds Maximum or CurrentMax, both are raised to 75 before Value is
                            // set.
                            float frames = ((float)customEffect.CustomNodeParmList.Values[index]) * samplesPerSecond;
                            if ((frames > (float)durationSpinner.Maximum) || (frames > (float)durationSpinner.CurrentMax))
                                durationSpinner.Maximum = durationSpinner.CurrentMax = (decimal)(frames * 5d);
                            // The int cast truncates: 0.25 s at 30 gives 7.5, shown as 7; if the
                            // user then edits, the value handler stores frames divided by the
                            // rate, so 7 becomes about 0.2333 s.
                            durationSpinner.Value = (int)frames;

                            // Frame mode switches to whole-number steps and sets Maximum to 1000,
                            // after Value has been assigned.
                            durationSpinner.Increment = 1;
                            durationSpinner.Maximum = 1000;
                            durationSpinner.DecimalPlaces = 0;
                        }
                        else
                        {
                            // Seconds mode shows the stored float directly with three decimals and
                            // 0.1 steps.
                            this.durationSpinner.Value = (decimal)(float)customEffect.CustomNodeParmList.Values[index];
                            this.durationSpinner.Increment = 0.1m;
                            this.durationSpinner.DecimalPlaces = 3;
                        }

                        durationSpinner.Enabled = true;
                        durationLabel.Enabled = true;
                        m_initializing = init;

                        return;
                    }
                }
            }

            // No effect, no m_duration entry, or a non-float value: show 0 and disable the
            // spinner, again without firing a write-back.
            bool init2 = m_initializing;
            m_initializing = true;
            durationSpinner.Value = 0;
            durationSpinner.Enabled = false;
            durationLabel.Enabled = false;
            m_initializing = init2;
        }

        private void durationSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            // this can muck up the undo system
            if (durationSpinner.Spinning)
                hkUndoSystem.Disable();

            // store undo
            hkTransition trans = GetTransition();
            // Undo is switched off only while Spinning and the matching check at the end switches
            // it back on; a typed value goes through the undo group normally.
            if (trans != null)
            {
                hkCustomTransitionEffect customEffect = trans.TransitionEffect.QuickDeref(0);
                if (customEffect != null)
                {
                    int index = customEffect.CustomNodeParmList.Names.IndexOf("m_duration");
                    // Only the name's presence is checked here; the stored value is always a
                    // float.
                    if (index != -1)
                    {
                        hkUndoSystem.BeginGroup("Transition Duration Changed");

                        string timeDisplayUnits = (string)hkDataStore.Config.GetValue("Playback.TimeDisplayUnits");
                        if ((timeDisplayUnits != null) && (timeDisplayUnits == "Frames"))
                        {
                            int samplesPerSecond = (int)hkDataStore.Config.GetValue("Playback.SamplesPerSecond");
                            // Frames are converted back to seconds: 15 at 30 samples per second
                            // stores 0.5.
                            customEffect.CustomNodeParmList.Values[index] = (float)(durationSpinner.Value / samplesPerSecond);
                        }
                        else
                        {
                            customEffect.CustomNodeParmList.Values[index] = (float)durationSpinner.Value;
                        }

                        // After the write the top graph is made dirty, the transition and its
                        // parents get the Name flag, and the effect gets Name and then All, all
                        // inside the undo group.
                        hkDataStore.MakeTopGraphDirty(trans);
                        hkDataStore.SetDirtyFlags(trans, hkDirtyFlags.Name);
                        hkDataStore.SetDirtyFlags(customEffect, hkDirtyFlags.Name);
                        hkDataStore.SetDirtyFlags(customEffect, hkDirtyFlags.All);
                        hkDataStore.SetDirtyFlagsOnParents(trans, hkDirtyFlags.Name);

                        hkUndoSystem.EndGroup("Transition Duration Changed");
                    }
                }
            }

            if (durationSpinner.Spinning)
                hkUndoSystem.Enable();
        }


        #endregion

        #region State From and To

        // build the list of potential states
        private List<hkState> BuildStateList(hkBehaviorGraph g)
        {
            // get a list of all states in the behavior graph
            List<hkState> states = new List<hkState>();
            // A null graph yields an empty list; missing references in States are skipped, so
            // every entry added dereferences to a state.
            if (g != null)
            {
                for (int i = 0; i < g.States.RefCount; i++)
                {
                    if (!g.States.RefMissing(i))
                        states.Add(g.States.Deref(i));
                }
            }
            return states;
        }


        // Process the state combo box
        private void InitStateListComboBox(ComboBox cb, hkState sel)
        {
            hkTransition trans = GetTransition();
            // The transition's first parent node is taken as its owning graph; if it is not a
            // behavior graph the cast gives null and no states are listed.
            hkBehaviorGraph g = trans.ParentNodes.QuickDeref(0) as hkBehaviorGraph;

            InitStateListComboBox(cb, sel, false, false, g);
        }

        /// <summary>
        /// The two flags control independent parts: "(none)" is added when sel is null or the first
        /// flag is set, and states are listed when sel is set or the second flag is set. Top-level
        /// calls pass false twice, nested calls true twice.
        /// </summary>
        private void InitStateListComboBox(ComboBox cb, hkState sel, bool pAddNoneEntryIfSelStateArgIsNotNull, bool pPopulateIfSelStateArgIsNull, hkBehaviorGraph bg)
        {
            // init the combo box
            cb.Items.Clear();

            // consider whether or not we should add a (none) entry
            if ((sel == null) || (pAddNoneEntryIfSelStateArgIsNotNull))
                cb.Items.Add("(none)");

            // only do work if we need to
            if ((sel != null) || (pPopulateIfSelStateArgIsNull))
            {
                List<hkState> states = BuildStateList(bg);

                // display all states
                foreach (hkState state in states)
                {
                    // Only names are stored, so the handlers map back through FindState; two
                    // states with the same name both appear, but both resolve to the first.
                    cb.Items.Add(state.Name);
                }
            }

            // select the state
            cb.SelectedItem = sel != null ? sel.Name : "(none)";
        }


        private void InitNestedStateListComboBox(ComboBox pComboBox, hkState pState, hkState pSelectedState)
        {
            // Nested choices come from the graph under pState; with pState null or no graph
            // underneath, the list is just "(none)".
            hkBehaviorGraph bg = FindNestedBehaviorGraph(pState);
            InitStateListComboBox(pComboBox, pSelectedState, true, true, bg);
        }


        /// <summary>
        /// Walks down from a node through behavior references and modifier generators until it
        /// reaches a behavior graph, e.g. State, then ModifierGenerator, then BehaviorRef, then
        /// graph; an empty child, another node type or a reference whose target is not a graph ends
        /// the walk with null.
        /// </summary>
        private hkBehaviorGraph FindNestedBehaviorGraph(hkBaseNode pBaseNode)
        {
            if (pBaseNode == null)
                return null;

            switch (pBaseNode.ClassType)
            {
                case hkClassEnum.State:
                    hkState state = pBaseNode as hkState;
                    hkBaseNode childNode = state.ChildNode.QuickDeref(0);
                    if (childNode == null)
                    {
                        return null;
                    }

                    // A state's child is returned directly if it is a graph, followed further if
                    // it is a reference or modifier generator, and otherwise rejected.
                    if (childNode.ClassType == hkClassEnum.BehaviorGraph)
                    {
                        return childNode as hkBehaviorGraph;
                    }
                    else if ((childNode.ClassType == hkClassEnum.BehaviorRef) || (childNode.ClassType == hkClassEnum.ModifierGenerator))
                    {
                        return FindNestedBehaviorGraph(childNode);
                    }
                    else
                    {
                        return null;
                    }

                case hkClassEnum.BehaviorRef:
                    hkBehaviorFileReference behaviorRef = pBaseNode as hkBehaviorFileReference;
                    // A behavior reference resolves through GetTargetNode, and only a graph target
                    // counts.
                    hkBaseNode target = behaviorRef.GetTargetNode();
                    if ((target == null) || (target.ClassType != hkClassEnum.BehaviorGraph))
                    {
                        return null;
                    }

                    return target as hkBehaviorGraph;

                case hkClassEnum.ModifierGenerator:
                    hkModifierGenerator modGen = pBaseNode as hkModifierGenerator;
                    // Modifier generators are handled like states, by inspecting their single
                    // child.
                    hkBaseNode modGenChildNode = modGen.ChildNode.QuickDeref(0);
                    if (modGenChildNode == null)
                    {
                        return null;
                    }

                    if (modGenChildNode.ClassType == hkClassEnum.BehaviorGraph)
                    {
                        return modGenChildNode as hkBehaviorGraph;
                    }
                    else if ((modGenChildNode.ClassType == hkClassEnum.BehaviorRef) || (modGenChildNode.ClassType == hkClassEnum.ModifierGenerator))
                    {
                        return FindNestedBehaviorGraph(modGenChildNode);
                    }
                    else
                    {
                        return null;
                    }

                default:
                    return null; 
            }
        }


        // find the state from the state name string
        private hkState FindState(string name)
        {
            // Top-level names are resolved in the transition's own parent graph, the same graph
            // InitStateListComboBox listed.
            hkTransition trans = GetTransition();
            hkBehaviorGraph g = trans.ParentNodes.QuickDeref(0) as hkBehaviorGraph;

            return FindState(name, g);
        }

        private hkState FindState(string name, hkBehaviorGraph bg)
        {
            List<hkState> states = BuildStateList(bg);

            foreach (hkState state in states)
            {
                // The first match by name wins; a null name from an empty selection matches
                // nothing and yields null.
                if (state.Name == name)
                    return state;
            }

            return null;
        }

        #endregion

        #region From State

        // process the from state combobox
        private void fromStateComboBox_Enter(object sender, EventArgs e)
        {
        }


        private void fromStateComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            // get the transition
            hkTransition trans = GetTransition();

            // find which state it is
            hkState state = FindState(this.fromStateComboBox.SelectedItem as string);
            // Choosing "(none)" normally finds no state, so nothing changes and the from state
            // stays as it was.
            if (state != null)
            {
                hkUndoSystem.BeginGroup("Changed From State of Transition");

                // clear the transition states and set the transition to the given state
                trans.StateFrom.ClearRefs();
                // The new reference is added against the state's TransitionsOut, and the nested
                // from state is cleared because it belonged to the graph under the old state.
                trans.StateFrom.AddRef(state.TransitionsOut);
                trans.NestedStateFrom.ClearRefs();

                // SelectionChange is broadcast with no arguments after the edit, still inside the
                // undo group.
                hkMessagePump.Send(this, "SelectionChange", null, null, null);
                hkUndoSystem.EndGroup("Changed From State of Transition");
            }
        }

        private void editFromStateButton_Click(object sender, EventArgs e)
        {
            // select the file
            hkTransition trans = GetTransition();

            // Selects the referenced from state, and does nothing when there is none.
            if (trans.StateFrom.RefCount > 0)
                hkDataStore.SelectSingleObject(this, trans.StateFrom.Deref(0));
        }

        #endregion

        #region State To

        private void toStateComboBox_Enter(object sender, EventArgs e)
        {
        }

        private void toStateComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            // get the transition
            hkTransition trans = GetTransition();

            // find which state it is
            hkState state = FindState(this.toStateComboBox.SelectedItem as string);
            // Mirrors the from side: the state's TransitionsIn is used and the nested to state is
            // cleared.
            if (state != null)
            {
                hkUndoSystem.BeginGroup("Changed To State of Transition");

                // clear the transition states and set the transition to the given state
                trans.StateTo.ClearRefs();
                trans.StateTo.AddRef(state.TransitionsIn);
                trans.NestedStateTo.ClearRefs();

                hkMessagePump.Send(this, "SelectionChange", null, null, null);
                hkUndoSystem.EndGroup("Changed To State of Transition");
            }
        }

        private void editToStateButton_Click(object sender, EventArgs e)
        {
            // select the file
            hkTransition trans = GetTransition();

            if (trans.StateTo.RefCount > 0)
                hkDataStore.SelectSingleObject(this, trans.StateTo.Deref(0));
        }

        #endregion

        #region Interruption Priority

        private void doNotInterruptCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            hkTransition trans = GetTransition();

            hkUndoSystem.BeginGroup("Toggle Do Not Interrupt Setting of Transition");
            trans.DoNotInterruptWhilePlaying = doNotInterruptCheckBox.Checked;
            hkUndoSystem.EndGroup("Toggle Do Not Interrupt Setting of Transition");
        }

        private void priorityTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter commits without leaving the box.
            if (e.KeyChar == (char)Keys.Enter)
                priorityTextChange();
        }

        private void priorityTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box also commits, so Enter followed by a focus change calls
            // priorityTextChange twice; the second call sees an equal value and records nothing.
            priorityTextChange();
        }

        protected void priorityTextChange()
        {
            if (m_initializing)
                return;

            hkTransition trans = GetTransition();
            if (trans == null)
                return;

            // get the value in the text box
            int i;
            // Only non-negative integers are accepted: "4" is stored, while "-3", "" or "abc"
            // restore the box to the current priority.
            bool valid = Int32.TryParse(this.priorityTextBox.Text, out i);
            if (valid && i >= 0)
            {
                // An unchanged value skips both the undo group and the FrameworkDataChange
                // message.
                if (i != trans.InterruptionPriority)
                {
                    hkUndoSystem.BeginGroup("Change Transition Priority");
                    trans.InterruptionPriority = i;
                    hkMessagePump.Send(this, "FrameworkDataChange", trans, "InterruptionPriority", -1);
                    hkUndoSystem.EndGroup("Change Transition Priority");
                }
            }
            else
            {
                m_initializing = true;
                this.priorityTextBox.Text = trans.InterruptionPriority.ToString();
                m_initializing = false;
            }
        }

        #endregion

        #region Trigger and Initiation Windows

        private void triggerChangeCallback()
        {
            // The result is discarded; this is the callback passed to all four window helpers in
            // Populate.
            GetTransition();
        }

        #endregion

        #region Use From State During Transition Flag

        private void fromStateRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            hkTransition trans = GetTransition();

            hkUndoSystem.BeginGroup("Changed State During Transition Setting of Transition");
            // Switching radios raises CheckedChanged on both buttons; only the one being checked
            // writes, so the flag is set once per switch.
            if (fromStateRadio.Checked)
            {
                trans.UseFromStateDuringTransition = true;
            }
            hkUndoSystem.EndGroup("Changed State During Transition Setting of Transition");
        }

        private void toStateRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            hkTransition trans = GetTransition();

            hkUndoSystem.BeginGroup("Changed State During Transition Setting of Transition");
            if (toStateRadio.Checked)
            {
                trans.UseFromStateDuringTransition = false;
            }
            hkUndoSystem.EndGroup("Changed State During Transition Setting of Transition");
        }

        #endregion

        #region NestedStateFrom
        private void fromNestedStateComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            // get the transition
            hkTransition trans = GetTransition();
            // The nested list was built from the graph under the current from state, so the name
            // is looked up there rather than in the parent graph.
            hkState state = trans.StateFrom.QuickDeref(0);

            hkBehaviorGraph bg = FindNestedBehaviorGraph(state);

            hkUndoSystem.BeginGroup("Changed From Nested State of Transition");

            // The old nested reference is cleared first, so choosing "(none)" leaves the
            // transition without a nested from state; the top-level combo cannot clear its state
            // this way.
            trans.NestedStateFrom.ClearRefs();
            // find which state it is
            hkState nestedState = FindState(this.fromNestedStateComboBox.SelectedItem as string, bg);
            // A found state is linked through its NestedTransitionsOut.
            if (nestedState != null)
            {
                // clear the transition states and set the transition to the given state
                trans.NestedStateFrom.AddRef(nestedState.NestedTransitionsOut);
            }
            hkMessagePump.Send(this, "SelectionChange", null, null, null);
            hkUndoSystem.EndGroup("Changed From Nested State of Transition");
        }
        #endregion

        #region NestedStateTo
        private void toNestedStateComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            // get the transition
            hkTransition trans = GetTransition();
            hkState state = trans.StateTo.QuickDeref(0);

            // Same sequence as the from side, using the nested graph under the to state and
            // linking through NestedTransitionsIn.
            hkBehaviorGraph bg = FindNestedBehaviorGraph(state);

            hkUndoSystem.BeginGroup("Changed To Nested State of Transition");

            trans.NestedStateTo.ClearRefs();
            // find which state it is
            hkState nestedState = FindState(this.toNestedStateComboBox.SelectedItem as string, bg);
            if (nestedState != null)
            {
                // clear the transition states and set the transition to the given state
                trans.NestedStateTo.AddRef(nestedState.NestedTransitionsIn);
            }
            hkMessagePump.Send(this, "SelectionChange", null, null, null);
            hkUndoSystem.EndGroup("Changed To Nested State of Transition");
        }
        #endregion

        private void editFromNestedStateButton_Click(object sender, EventArgs e)
        {
            // select the file
            hkTransition trans = GetTransition();

            if (trans.NestedStateFrom.RefCount > 0)
                hkDataStore.SelectSingleObject(this, trans.NestedStateFrom.Deref(0));
        }

        private void editToNestedStateButton_Click(object sender, EventArgs e)
        {
            // select the file
            hkTransition trans = GetTransition();

            if (trans.NestedStateTo.RefCount > 0)
                hkDataStore.SelectSingleObject(this, trans.NestedStateTo.Deref(0));
        }
        #region Wildcard Radio Buttons

        /// <summary>
        /// Each radio acts only when it becomes checked, so the one being unchecked does nothing;
        /// the flag pairs passed here are the reverse of the mapping Populate reads.
        /// </summary>
        private void wildcardGlobalRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (wildcardGlobalRadio.Checked)
            {
                wildcardRadio_CheckedChanged(true, false);
            }
        }

        private void wildcardLocalRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (wildcardLocalRadio.Checked)
            {
                wildcardRadio_CheckedChanged(false, true);
            }
        }

        private void wildcardBothRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (wildcardBothRadio.Checked)
            {
                wildcardRadio_CheckedChanged(true, true);
            }
        }

        /// <summary>
        /// Both flags are written in one undo group, so switching e.g. from Local to Both is a
        /// single undo step.
        /// </summary>
        private void wildcardRadio_CheckedChanged(bool pGlobalWildcard, bool pLocalWildcard)
        {
            // Populate sets these radios with m_initializing raised, so the guard sits here rather
            // than in each radio handler.
            if (m_initializing)
                return;

            hkUndoSystem.BeginGroup("Changed Wildcard Transition Type");
            hkTransition trans = GetTransition();
            trans.IsGlobalWildcard = pGlobalWildcard;
            trans.IsLocalWildcard = pLocalWildcard;
            hkUndoSystem.EndGroup("Changed Wildcard Transition Type");
        }



        #endregion

        #region Transition Flags


        private void disallowRandomTransitionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            hkTransition trans = GetTransition();

            hkUndoSystem.BeginGroup("Changed Random Transition Setting of Transition");
            trans.DisallowRandomTransition = disallowRandomTransitionCheckBox.Checked;
            hkUndoSystem.EndGroup("Changed Random Transition Setting of Transition");
        }

        private void disallowReturnToPreviousStateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            hkTransition trans = GetTransition();

            hkUndoSystem.BeginGroup("Changed Return To Previous State Setting of Transition");
            trans.DisallowReturnToPreviousState = disallowReturnToPreviousStateCheckBox.Checked;
            hkUndoSystem.EndGroup("Changed Return To Previous State Setting of Transition");
        }

        private void abutAtEndOfFromStateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            hkTransition trans = GetTransition();

            hkUndoSystem.BeginGroup("Changed Duration Setting of Transition");
            trans.AbutAtEndOfFromState = abutAtEndOfFromStateCheckBox.Checked;
            hkUndoSystem.EndGroup("Changed Duration Setting of Transition");
        }

        private void allowSelfTransitionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_initializing)
                return;

            hkTransition trans = GetTransition();

            hkUndoSystem.BeginGroup("Changed Self Transition Setting of Transition");
            // The user can only reach this while there is no from state, since Populate disables
            // the box otherwise.
            trans.AllowSelfTransition = allowSelfTransitionCheckBox.Checked;
            hkUndoSystem.EndGroup("Changed Self Transition Setting of Transition");
        }

        #endregion

        #region TransitionEffect
        private void chooseNewEffectButton_Click(object sender, EventArgs e)
        {
            // The effect picker gets the TransitionEffect reference and a final true where the
            // event and condition pickers pass false; on success the name and the duration spinner
            // are both refreshed, since the new effect may carry a different m_duration or none.
            bool ok = hkSelectObjectsForm.PickAndAssignSingleChild("Transition", GetTransition(), "Transition Effect", GetTransition().TransitionEffect, hkClassEnum.CustomTransitionEffect, typeof(hkCustomTransitionEffect), true);
            if (ok)
            {
                effectTextBox_Update();
                durationSpinner_Update();
            }
        }

        private void editEffectButton_Click(object sender, EventArgs e)
        {
            hkTransition trans = GetTransition();
            hkCustomTransitionEffect customEffect = trans.TransitionEffect.QuickDeref(0);
            // Selects the effect only when the transition has one.
            if (customEffect != null)
                hkDataStore.SelectSingleObject(this, customEffect);
        }

        private void effectTextBox_DoubleClick(object sender, EventArgs e)
        {
            hkTransition trans = GetTransition();
            hkCustomTransitionEffect customEffect = trans.TransitionEffect.QuickDeref(0);
            if (customEffect != null)
                hkDataStore.SelectSingleObject(this, customEffect);
        }

        private void eventTextBox_DoubleClick(object sender, EventArgs e)
        {
            hkTransition trans = GetTransition();
            hkEvent evt = trans.Event.QuickDeref(0);
            // Double-clicking the event label selects the event like the Edit button, but tests
            // the dereferenced event instead of the reference count.
            if (evt != null)
                hkDataStore.SelectSingleObject(this, evt);
        }
        
        // function that populates the effect textbox based on the current data
        private void effectTextBox_Update()
        {
            // Shows "(none)" and disables Edit when there is no effect.
            hkBaseNode node = GetTransition().TransitionEffect.QuickDeref(0);
            if (node != null)
                effectTextBox.Text = node.Name;
            else
                effectTextBox.Text = "(none)";
            editEffectButton.Enabled = (node != null);
        }

        private void effectTextBox_DragOver(object sender, DragEventArgs e)
        {
            hkTransition trans = GetTransition();

            // The final argument is false here and true on drop; when no suitable custom
            // transition effect is being dragged, e.Effect is left unchanged.
            hkBaseNode node = hkDataStore.GetFilteredDraggedObject(e, typeof(hkCustomTransitionEffect), trans, true, false);
            if (node != null)
                e.Effect = e.AllowedEffect;
        }
        
        private void effectTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // check for valid
            hkTransition trans = GetTransition();
            hkCustomTransitionEffect newEffect = hkDataStore.GetFilteredDraggedObject(e, typeof(hkCustomTransitionEffect), trans, true, true) as hkCustomTransitionEffect;

            // Replacement asks for confirmation first; answering No, or dragging an object of the
            // wrong kind, changes nothing.
            if (newEffect != null)
            {
                string msg = "This will replace the current node.  Are you sure you want to do this?";
                string caption = "Confirm Node Replacement";
                DialogResult result = MessageBox.Show(this, msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    hkUndoSystem.BeginGroup("Assign Transition Effect to Transition");

                    // add the reference
                    trans.TransitionEffect.AddRef(newEffect.ParentNodes);

                    // The new effect is referenced before the old one is dropped: with an old
                    // effect present the count reaches 2 and the entry at index 0 is removed
                    // inside the auto-deleting scope; with none the count is 1 and nothing is
                    // removed.
                    hkRefUtils.BeginAutoDeleting();

                    // clear the old one off
                    if (trans.TransitionEffect.RefCount > 1)
                        trans.TransitionEffect.RemoveRefAt(0);

                    hkRefUtils.EndAutoDeleting();

                    // update the UI
                    effectTextBox_Update();
                    // The UI refresh runs inside the undo group after the reference swap, so the
                    // spinner shows the new effect's m_duration.
                    durationSpinner_Update();

                    hkUndoSystem.EndGroup("Assign Transition Effect to Transition");
                }
            }
        }

        #endregion

        #region Condition

        private void UpdateConditionTextBox()
        {
            // Uses the same name helper as the event label, with "condition" as the kind.
            hkNameEditHelper.ShowTargetNameInTextBox(conditionTextBox, GetTransition().Condition, 0, "condition");
        }

        private void conditionEllipsisButton_Click(object sender, EventArgs e)
        {
            // Condition picking uses class CustomBool with type hkCustomCondition; only a
            // successful pick refreshes the label.
            if (
                    hkSelectObjectsForm.PickAndAssignSingleChild(
                            "Transition",
                            GetTransition(),
                            "Custom Condition",
                            GetTransition().Condition,
                            hkClassEnum.CustomBool,
                            typeof(hkCustomCondition),
                            false
                    )
            )
            {
                UpdateConditionTextBox();
            }
        }

        private void conditionEditButton_Click(object sender, EventArgs e)
        {
            // Passes whatever the first Condition reference resolves to, which is null when there
            // is no condition.
            hkDataStore.SelectSingleObject(this, GetTransition().Condition.QuickDeref(0));
        }

        private void conditionTextBox_DoubleClick(object sender, EventArgs e)
        {
            hkDataStore.SelectSingleObject(this, GetTransition().Condition.QuickDeref(0));
        }

        #endregion

    }
}
