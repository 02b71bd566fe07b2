/*
 * The rules the jobs rest on: two-way references and auto-deleting, undo groups, the walk to a
 * nested behavior graph, and the names shown for references.
 */
using System.Windows.Forms;
using CustomControls;
using Xunit;

namespace LanroRen.Tests
{
    /// <summary>
    /// Exercises the model rules the panel relies on and checks each one with asserts. The first
    /// three tests build nodes or call the undo system directly on the test thread, without Run.
    /// The last two go through Run, so they act on the program's document and the live panel on the
    /// window thread. The undo test reads the step list that all tests share, so it counts steps
    /// relative to the number it finds at its start.
    /// </summary>
    public class RuleTests : EditorTest
    {
        [Fact]
        public void ReferencesAreTwoWayAndMissingAfterDelete()
        {
            hkTransition trans = new hkTransition("t");
            hkEvent a = new hkEvent("a"), b = new hkEvent("b");
            trans.Event.AddRef(a.ParentNodes);
            trans.Event.AddRef(b.ParentNodes);
            Assert.Same(trans, b.ParentNodes.Deref(0));
            // Index 2 is past the two references, and QuickDeref returns null there instead of
            // throwing.
            Assert.Null(trans.Event.QuickDeref(2));

            // Removing index 0 shifts b down to index 0 and empties a's parent list, but outside
            // an auto-deleting bracket a stays alive.
            trans.Event.RemoveRefAt(0);
            Assert.Same(b, trans.Event.Deref(0));
            Assert.Equal(0, a.ParentNodes.RefCount);
            Assert.False(a.IsDeleted);

            // A deleted target leaves its slot behind: RefMissing reports it and QuickDeref gives
            // null until ClearRefs drops it.
            b.Delete();
            Assert.True(trans.Event.RefMissing(0));
            Assert.Null(trans.Event.QuickDeref(0));
            trans.Event.ClearRefs();
            Assert.Equal(0, trans.Event.RefCount);
        }

        [Fact]
        public void AutoDeletingDeletesOnlyNodesThatLoseTheirLastParent()
        {
            hkFile file = new hkFile("f");
            hkTransition t1 = file.Add(new hkTransition("t1")), t2 = file.Add(new hkTransition("t2"));
            hkCustomTransitionEffect shared = file.Add(new hkCustomTransitionEffect("shared"));
            hkCustomTransitionEffect own = file.Add(new hkCustomTransitionEffect("own"));
            t1.TransitionEffect.AddRef(shared.ParentNodes);
            t2.TransitionEffect.AddRef(shared.ParentNodes);
            t2.TransitionEffect.AddRef(own.ParentNodes);

            // Inside the bracket, a node whose parent list becomes empty is deleted: shared loses
            // t1 and then t2, own loses t2, so only t1 and t2 stay in the file.
            hkRefUtils.BeginAutoDeleting();
            t1.TransitionEffect.RemoveRefAt(0);
            t2.TransitionEffect.ClearRefs();
            hkRefUtils.EndAutoDeleting();
            Assert.True(shared.IsDeleted);
            Assert.True(own.IsDeleted);
            Assert.Equal(2, file.Nodes.RefCount);

            // Outside the bracket, kept loses its only parent and survives.
            hkCustomTransitionEffect kept = file.Add(new hkCustomTransitionEffect("kept"));
            t1.TransitionEffect.AddRef(kept.ParentNodes);
            t1.TransitionEffect.ClearRefs();
            Assert.False(kept.IsDeleted);
        }

        [Fact]
        public void NestedUndoGroupsMakeOneStepUnlessDisabled()
        {
            int steps = hkUndoSystem.Steps.Count;
            // Nested groups fold into one step, named by the outer group.
            hkUndoSystem.BeginGroup("Outer");
            hkUndoSystem.BeginGroup("Inner");
            hkUndoSystem.EndGroup("Inner");
            hkUndoSystem.EndGroup("Outer");
            Assert.Equal(steps + 1, hkUndoSystem.Steps.Count);
            Assert.Equal("Outer", LastStep);

            // While disabled, a group adds no step; after Enable, groups are recorded again.
            hkUndoSystem.Disable();
            hkUndoSystem.BeginGroup("Dragged");
            hkUndoSystem.EndGroup("Dragged");
            hkUndoSystem.Enable();
            Assert.Equal(steps + 1, hkUndoSystem.Steps.Count);

            hkUndoSystem.BeginGroup("Typed");
            hkUndoSystem.EndGroup("Typed");
            Assert.Equal("Typed", LastStep);
        }

        [Fact]
        public void NestedGraphIsFoundThroughModifierGeneratorAndReference()
        {
            Run(trans =>
            {
                // FindNestedBehaviorGraph is private, so it is reached by reflection.
                System.Func<hkBaseNode, hkBehaviorGraph> find = node => (hkBehaviorGraph)Call(Editor, "FindNestedBehaviorGraph", node);
                Assert.Equal("Swim Graph", find(Node<hkState>(trans, "Swim")).Name);
                Assert.Equal("Jump Graph", find(Node<hkState>(trans, "Jump")).Name);
                Assert.Null(find(null));
                Assert.Null(find(Node<hkState>(trans, "Idle")));

                hkBehaviorFileReference swimRef = Node<hkBehaviorFileReference>(trans, "Swim Behavior");
                // Clearing the file reference's target breaks the walk, and pointing it at a state
                // instead of a graph also gives null.
                swimRef.Target.ClearRefs();
                Assert.Null(find(Node<hkState>(trans, "Swim")));
                swimRef.Target.AddRef(Node<hkState>(trans, "Land").ParentNodes);
                Assert.Null(find(swimRef));

                hkState idle = Node<hkState>(trans, "Idle");
                // A child node that is an event, not a graph holder, ends the walk with null.
                idle.ChildNode.AddRef(Node<hkEvent>(trans, "Dive").ParentNodes);
                Assert.Null(find(idle));
            });
        }

        [Fact]
        public void ReferenceNamesShowNoneAndMissing()
        {
            Run(trans =>
            {
                // Selecting the transition again repopulates the panel: an empty list shows
                // "(none)", a deleted target shows "(missing event)", and the event buttons turn
                // off.
                trans.Condition.ClearRefs();
                Node<hkEvent>(trans, "Jump Pressed").Delete();
                hkDataStore.SelectSingleObject(null, trans);
                Assert.Equal("(none)", Ctl<hkLabel>("conditionTextBox").Text);
                Assert.Equal("(missing event)", Ctl<hkLabel>("eventTextBox").Text);
                Assert.False(Ctl<Button>("raiseEventButton").Enabled);
                Assert.False(Ctl<Button>("editEventButton").Enabled);
            });
        }
    }
}
