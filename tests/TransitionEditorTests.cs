/*
 * One test for each job of the transition editor, driven through the panel's own controls on the
 * document that the program opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Xunit;

namespace LanroRen.Tests
{
    /// <summary>
    /// Drives each job of the transition editor and checks the result. Every test goes through Run,
    /// so it starts from a fresh copy of the program's Swim-to-Jump transition under the shipped
    /// settings. It acts either by setting a control property, which fires the control's change
    /// event, or by calling a protected On handler through reflection. It then checks the model,
    /// the panel's controls, the name of the last undo step and the messages the pump recorded. A
    /// dialog is answered by calling Answer, Pick or Reply before the click that opens it, because
    /// the click blocks in the modal loop and the answering timer fires inside that loop.
    /// </summary>
    public class TransitionEditorTests : EditorTest
    {
        /// <summary>
        /// QuickDeref gives null instead of throwing when the transition has no effect.
        /// </summary>
        private static hkCustomTransitionEffect Effect(hkTransition trans)
        {
            return trans.TransitionEffect.QuickDeref(0);
        }

        [Fact]
        public void PopulateFillsEveryControl()
        {
            Run(trans =>
            {
                Assert.False(Ctl<CheckBox>("disableCheckBox").Checked);
                Assert.Equal("Swim", Ctl<ComboBox>("fromStateComboBox").SelectedItem);
                // The to-state combo lists the graph's states in order. Each nested combo starts
                // with "(none)" and then lists the states of the graph nested under the chosen
                // outer state.
                Assert.Equal(new object[] { "Idle", "Swim", "Jump" }, Ctl<ComboBox>("toStateComboBox").Items.Cast<object>());
                Assert.Equal("Jump", Ctl<ComboBox>("toStateComboBox").SelectedItem);
                Assert.Equal(new object[] { "(none)", "Tread Water", "Swim Forward" }, Ctl<ComboBox>("fromNestedStateComboBox").Items.Cast<object>());
                Assert.Equal(new object[] { "(none)", "Take Off", "Land" }, Ctl<ComboBox>("toNestedStateComboBox").Items.Cast<object>());
                Assert.Equal("(none)", Ctl<ComboBox>("toNestedStateComboBox").SelectedItem);
                // The global wildcard radio is off because this transition is not a wildcard.
                Assert.False(Ctl<RadioButton>("wildcardGlobalRadio").Enabled);
                Assert.Equal("Blend", Ctl<hkLabel>("effectTextBox").Text);
                // The shipped settings show the duration in seconds, read from the effect.
                Assert.Equal(0.5m, Ctl<hkSpinnerControl>("durationSpinner").Value);
                Assert.True(Ctl<hkSpinnerControl>("durationSpinner").Enabled);
                Assert.Equal("Jump Pressed", Ctl<hkLabel>("eventTextBox").Text);
                Assert.Equal("In Water", Ctl<hkLabel>("conditionTextBox").Text);
                Assert.Equal("2", Ctl<TextBox>("priorityTextBox").Text);
                DataGridView grid = Ctl<hkDataGridView>("fromStateGrid");
                // The grid columns are row name, time and event; row 0 is the trigger window's
                // begin, and row 3 has no event, so it shows "(none)".
                Assert.Equal(new object[] { "Trigger Window Begin", "0.1", "Dive" }, new[] { grid[0, 0].Value, grid[1, 0].Value, grid[2, 0].Value });
                Assert.Equal("(none)", grid[2, 3].Value);
                Assert.True(Ctl<RadioButton>("fromStateRadio").Checked);
                Assert.False(Ctl<RadioButton>("toStateRadio").Checked);
            });
        }

        [Fact]
        public void FlagCheckBoxesWriteTheirProperties()
        {
            Run(trans =>
            {
                // Each entry holds a check box, a getter for the flag it writes, and the undo step
                // name expected after checking it.
                var boxes = new (string box, Func<bool> flag, string step)[]
                {
                    ("disableCheckBox", () => trans.Disabled, "Toggle Disable Setting of Transition"),
                    ("disallowRandomTransitionCheckBox", () => trans.DisallowRandomTransition, "Changed Random Transition Setting of Transition"),
                    ("disallowReturnToPreviousStateCheckBox", () => trans.DisallowReturnToPreviousState, "Changed Return To Previous State Setting of Transition"),
                    ("abutAtEndOfFromStateCheckBox", () => trans.AbutAtEndOfFromState, "Changed Duration Setting of Transition"),
                    ("doNotInterruptCheckBox", () => trans.DoNotInterruptWhilePlaying, "Toggle Do Not Interrupt Setting of Transition"),
                    ("allowSelfTransitionCheckBox", () => trans.AllowSelfTransition, "Changed Self Transition Setting of Transition"),
                };
                foreach (var b in boxes)
                {
                    // Setting Checked raises CheckedChanged, which writes the flag; unchecking it
                    // checks the write in the other direction.
                    Ctl<CheckBox>(b.box).Checked = true;
                    Assert.True(b.flag(), b.box);
                    Assert.Equal(b.step, LastStep);
                    Ctl<CheckBox>(b.box).Checked = false;
                    Assert.False(b.flag(), b.box);
                }
            });
        }

        [Fact]
        public void WildcardRadiosSetBothFlags()
        {
            Run(swimToJump =>
            {
                // "Any to Idle" is a wildcard transition in the same file, so its radios are
                // enabled once it is selected.
                hkTransition trans = Node<hkTransition>(swimToJump, "Any to Idle");
                hkDataStore.SelectSingleObject(null, trans);
                Assert.True(Ctl<RadioButton>("wildcardGlobalRadio").Enabled && Ctl<RadioButton>("wildcardGlobalRadio").Checked);

                Ctl<RadioButton>("wildcardLocalRadio").Checked = true;
                Assert.Equal((false, true), (trans.IsGlobalWildcard, trans.IsLocalWildcard));
                // Selecting away and back repopulates the panel, which shows that the radio is
                // read back from both flags.
                hkDataStore.SelectSingleObject(null, swimToJump);
                hkDataStore.SelectSingleObject(null, trans);
                Assert.True(Ctl<RadioButton>("wildcardLocalRadio").Checked);
                Ctl<RadioButton>("wildcardBothRadio").Checked = true;
                Assert.Equal((true, true), (trans.IsGlobalWildcard, trans.IsLocalWildcard));
                Ctl<RadioButton>("wildcardGlobalRadio").Checked = true;
                Assert.Equal((true, false), (trans.IsGlobalWildcard, trans.IsLocalWildcard));
                Assert.Equal("Changed Wildcard Transition Type", LastStep);
            });
        }

        [Fact]
        public void StateCombosLinkBothWaysAndClearTheNestedState()
        {
            Run(trans =>
            {
                hkState swim = Node<hkState>(trans, "Swim"), idle = Node<hkState>(trans, "Idle");
                // The nested states are set first so the test can show that changing the outer
                // state clears them.
                Commit("fromNestedStateComboBox", "Tread Water");
                Commit("toNestedStateComboBox", "Land");

                // Commit also calls OnSelectionChangeCommitted, because setting SelectedItem in
                // code does not raise it. The new from-state is linked both ways, Swim loses the
                // outgoing link, the nested from-state is cleared, and Idle's nested combo holds
                // only "(none)".
                Commit("fromStateComboBox", "Idle");
                Assert.Same(idle, trans.StateFrom.Deref(0));
                Assert.Same(trans, idle.TransitionsOut.Deref(0));
                Assert.Equal(0, swim.TransitionsOut.RefCount);
                Assert.Equal(0, trans.NestedStateFrom.RefCount);
                Assert.Equal("Changed From State of Transition", LastStep);
                Assert.Equal(new object[] { "(none)" }, Ctl<ComboBox>("fromNestedStateComboBox").Items.Cast<object>());

                // Swim becomes the target, Jump loses the incoming link, and the nested to-combo
                // now lists Swim's nested states, with Tread Water right after "(none)".
                Commit("toStateComboBox", "Swim");
                Assert.Same(swim, trans.StateTo.Deref(0));
                Assert.Same(trans, swim.TransitionsIn.Deref(0));
                Assert.Equal(0, Node<hkState>(trans, "Jump").TransitionsIn.RefCount);
                Assert.Equal(0, trans.NestedStateTo.RefCount);
                Assert.Equal("Tread Water", Ctl<ComboBox>("toNestedStateComboBox").Items[1]);
            });
        }

        [Fact]
        public void NestedCombosSetAndClearTheNestedStates()
        {
            Run(trans =>
            {
                // Choosing a nested state links it back to the transition through its
                // NestedTransitionsOut list.
                Commit("fromNestedStateComboBox", "Swim Forward");
                hkState nested = trans.NestedStateFrom.Deref(0);
                Assert.Equal("Swim Forward", nested.Name);
                Assert.Same(trans, nested.NestedTransitionsOut.Deref(0));
                Assert.Equal("Swim Forward", Ctl<ComboBox>("fromNestedStateComboBox").SelectedItem);

                Commit("toNestedStateComboBox", "Take Off");
                Assert.Equal("Take Off", trans.NestedStateTo.Deref(0).Name);
                Assert.Same(trans, trans.NestedStateTo.Deref(0).NestedTransitionsIn.Deref(0));
                Assert.Equal("Changed To Nested State of Transition", LastStep);

                // Choosing "(none)" removes the link on both sides.
                Commit("fromNestedStateComboBox", "(none)");
                Assert.Equal(0, trans.NestedStateFrom.RefCount);
                Assert.Equal(0, nested.NestedTransitionsOut.RefCount);
            });
        }

        [Fact]
        public void EditButtonsSelectTheStatesAndThePanelKeepsItsTransition()
        {
            Run(trans =>
            {
                // The nested states are set first so their edit buttons have something to select.
                Commit("fromNestedStateComboBox", "Tread Water");
                Commit("toNestedStateComboBox", "Land");
                var buttons = new[] { ("editFromStateButton", "Swim"), ("editToStateButton", "Jump"), ("editFromNestedStateButton", "Tread Water"), ("editToNestedStateButton", "Land") };
                foreach (var (button, state) in buttons)
                {
                    // Each click selects its state and the pump records a SelectionChange naming
                    // it; afterwards the from-state combo still shows Swim.
                    Click(button);
                    Assert.Equal(state, hkDataStore.SelectedObject.Name);
                    Assert.Equal("SelectionChange " + state, Messages.Last());
                }
                Assert.Equal("Swim", Ctl<ComboBox>("fromStateComboBox").SelectedItem);
            });
        }

        [Fact]
        public void EventIsChosenEditedRaisedAndSelected()
        {
            Run(trans =>
            {
                // Cancelling the picker leaves the event as it was and sends no message.
                Answer(dialog => dialog.DialogResult = DialogResult.Cancel);
                Click("chooseEventButton");
                Assert.Equal("Jump Pressed", trans.Event.Deref(0).Name);
                Assert.Empty(Messages);

                // Pick selects Surface in the picker's list and presses OK. Surface already had
                // one parent, so the transition lands at index 1, while Jump Pressed is left with
                // no parents.
                Pick("Surface");
                Click("chooseEventButton");
                hkEvent surface = Node<hkEvent>(trans, "Surface");
                Assert.Same(surface, trans.Event.Deref(0));
                Assert.Equal(1, trans.Event.RefCount);
                Assert.Same(trans, surface.ParentNodes.Deref(1));
                Assert.Equal(0, Node<hkEvent>(trans, "Jump Pressed").ParentNodes.RefCount);
                Assert.Equal("Surface", Ctl<hkLabel>("eventTextBox").Text);
                Assert.Equal("FrameworkDataChange Swim to Jump", Messages.Last());
                Assert.Equal("Assign Event to Transition", LastStep);

                // Raise sends an EventRequest for the assigned event; the edit button and a
                // double-click on the label both select it.
                Click("raiseEventButton");
                Assert.Equal("EventRequest Surface", Messages.Last());
                Click("editEventButton");
                Assert.Same(surface, hkDataStore.SelectedObject);
                hkDataStore.SelectSingleObject(null, trans);
                DoubleClick("eventTextBox");
                Assert.Same(surface, hkDataStore.SelectedObject);
            });
        }

        [Fact]
        public void EffectIsChosenDroppedAndSelected()
        {
            Run(trans =>
            {
                // The old effect is kept so the test can show it is deleted once it loses its only
                // parent.
                hkCustomTransitionEffect blend = Effect(trans);
                Pick("Cross Fade");
                Click("chooseNewEffectButton");
                Assert.Equal("Cross Fade", Effect(trans).Name);
                Assert.Equal(1, trans.TransitionEffect.RefCount);
                Assert.True(blend.IsDeleted);
                Assert.Equal(0, blend.ParentFile.RefCount);
                Assert.Equal("Cross Fade", Ctl<hkLabel>("effectTextBox").Text);
                // The spinner now shows the new effect's duration.
                Assert.Equal(0.25m, Ctl<hkSpinnerControl>("durationSpinner").Value);

                Click("editEffectButton");
                Assert.Equal("Cross Fade", hkDataStore.SelectedObject.Name);
                hkDataStore.SelectSingleObject(null, trans);
                DoubleClick("effectTextBox");
                Assert.Equal("Cross Fade", hkDataStore.SelectedObject.Name);
                hkDataStore.SelectSingleObject(null, trans);

                hkCustomTransitionEffect crossFade = Effect(trans), pop = Node<hkCustomTransitionEffect>(trans, "Pop");
                Control box = Ctl<Control>("effectTextBox");
                // Dragging an event over the effect label is refused, while dragging an effect
                // node is offered as a move.
                DragEventArgs over = new DragEventArgs(new DataObject(Node<hkEvent>(trans, "Dive")), 0, 0, 0, DragDropEffects.Move, DragDropEffects.None);
                Call(box, "OnDragOver", over);
                Assert.Equal(DragDropEffects.None, over.Effect);
                over = new DragEventArgs(new DataObject(pop), 0, 0, 0, DragDropEffects.Move, DragDropEffects.None);
                Call(box, "OnDragOver", over);
                Assert.Equal(DragDropEffects.Move, over.Effect);

                // A drop asks a yes-or-no question first: No keeps Cross Fade; Yes puts Pop in its
                // place and deletes Cross Fade, and the spinner is then disabled.
                Reply(DialogResult.No);
                Call(box, "OnDragDrop", new DragEventArgs(new DataObject(pop), 0, 0, 0, DragDropEffects.Move, DragDropEffects.None));
                Assert.Same(crossFade, Effect(trans));

                Reply(DialogResult.Yes);
                Call(box, "OnDragDrop", new DragEventArgs(new DataObject(pop), 0, 0, 0, DragDropEffects.Move, DragDropEffects.None));
                Assert.Same(pop, Effect(trans));
                Assert.True(crossFade.IsDeleted);
                Assert.Equal("Pop", Ctl<hkLabel>("effectTextBox").Text);
                Assert.False(Ctl<hkSpinnerControl>("durationSpinner").Enabled);
                Assert.Equal("Assign Transition Effect to Transition", LastStep);
            });
        }

        [Fact]
        public void DurationSpinnerWritesTheEffectDurationInSecondsAndFrames()
        {
            Run(trans =>
            {
                hkSpinnerControl spinner = Ctl<hkSpinnerControl>("durationSpinner");
                // The spinner writes its value in seconds into the effect's first parameter and
                // marks the transition's first parent fully dirty.
                spinner.Value = 1.25m;
                Assert.Equal(1.25f, Effect(trans).CustomNodeParmList.Values[0]);
                Assert.Equal("Transition Duration Changed", LastStep);
                Assert.Equal(hkDirtyFlags.All, trans.ParentNodes.Deref(0).DirtyFlags);

                // With 30 samples per second, 1.25 s is 37.5 frames and shows as 37; entering 45
                // frames writes 45 / 30 = 1.5 s back.
                hkDataStore.Config.Load(FramesConfig);
                Assert.Equal(37.0m, spinner.Value);
                spinner.Value = 45;
                Assert.Equal(1.5f, Effect(trans).CustomNodeParmList.Values[0]);

                // With no effect, the repopulate that the settings load triggers disables the
                // spinner and shows 0.
                trans.TransitionEffect.ClearRefs();
                hkDataStore.Config.Load(ShippedConfig);
                Assert.False(spinner.Enabled);
                Assert.Equal(0m, spinner.Value);
            });
        }

        [Fact]
        public void PriorityCommitsValidNumbersAndRestoresOthers()
        {
            Run(trans =>
            {
                TextBox box = Ctl<TextBox>("priorityTextBox");
                // Enter ('\r') commits the text, and leaving the box commits it too.
                box.Text = "4";
                Call(box, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(4, trans.InterruptionPriority);
                Assert.Equal("FrameworkDataChange Swim to Jump", Messages.Last());
                Assert.Equal("Change Transition Priority", LastStep);

                box.Text = "7";
                Call(box, "OnLeave", EventArgs.Empty);
                Assert.Equal(7, trans.InterruptionPriority);

                // A negative number and a non-number are both rejected: the priority stays 7 and
                // the box shows "7" again.
                foreach (string bad in new[] { "-3", "abc" })
                {
                    box.Text = bad;
                    Call(box, "OnLeave", EventArgs.Empty);
                    Assert.Equal(7, trans.InterruptionPriority);
                    Assert.Equal("7", box.Text);
                }
            });
        }

        [Fact]
        public void ConditionIsChosenEditedAndSelected()
        {
            Run(trans =>
            {
                // The ellipsis button opens the picker, and choosing a condition replaces the old
                // one, so there is still exactly one.
                Pick("On Ground");
                Click("conditionEllipsisButton");
                hkCustomCondition onGround = Node<hkCustomCondition>(trans, "On Ground");
                Assert.Same(onGround, trans.Condition.Deref(0));
                Assert.Equal(1, trans.Condition.RefCount);
                Assert.Equal("On Ground", Ctl<hkLabel>("conditionTextBox").Text);

                Click("conditionEditButton");
                Assert.Same(onGround, hkDataStore.SelectedObject);
                hkDataStore.SelectSingleObject(null, trans);
                DoubleClick("conditionTextBox");
                Assert.Same(onGround, hkDataStore.SelectedObject);
            });
        }

        [Fact]
        public void WindowRowsWriteTimesAndEvents()
        {
            Run(trans =>
            {
                DataGridView grid = Ctl<hkDataGridView>("fromStateGrid");
                // Cell (1, 1) holds the trigger window's end time, and editing it writes through
                // to the transition.
                grid[1, 1].Value = "0.75";
                Assert.Equal(0.75f, trans.TriggerWindowEndTime);
                Assert.Equal("Changed Trigger End Time of Transition", LastStep);

                Pick("Surface");
                // Double-clicking the event cell of row 2 opens the picker and sets the initiate
                // window's begin event, while its end event stays empty.
                Call(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, 2));
                Assert.Equal("Surface", trans.InitiateWindowBeginEvent.Deref(0).Name);
                Assert.Equal("Surface", grid[2, 2].Value);
                Assert.Equal("Changed Initiate Begin Event of Transition", LastStep);
                Assert.Equal(0, trans.InitiateWindowEndEvent.RefCount);
            });
        }

        [Fact]
        public void StateDuringTransitionRadiosSetTheFlag()
        {
            Run(trans =>
            {
                // The to-state radio clears UseFromStateDuringTransition and the from-state radio
                // sets it.
                Ctl<RadioButton>("toStateRadio").Checked = true;
                Assert.False(trans.UseFromStateDuringTransition);
                Ctl<RadioButton>("fromStateRadio").Checked = true;
                Assert.True(trans.UseFromStateDuringTransition);
                Assert.Equal("Changed State During Transition Setting of Transition", LastStep);
            });
        }

        [Fact]
        public void ConfigMessagesRepopulateThePanel()
        {
            Run(trans =>
            {
                // Loading settings repopulates the panel: 0.5 s at 30 samples per second shows as
                // 15 frames with no decimal places.
                hkDataStore.Config.Load(FramesConfig);
                Assert.Equal(15m, Ctl<hkSpinnerControl>("durationSpinner").Value);
                Assert.Equal(0, Ctl<hkSpinnerControl>("durationSpinner").DecimalPlaces);

                // The priority is changed on the model alone, so the box shows 9 only because the
                // ConfigEdited message repopulates the panel.
                trans.InterruptionPriority = 9;
                hkMessagePump.Send(null, "ConfigEdited", null, null, null);
                Assert.Equal("9", Ctl<TextBox>("priorityTextBox").Text);
            });
        }
    }
}
