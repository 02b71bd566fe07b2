/*
 * Choosing and showing referenced nodes: the modal picker that lists the nodes of one class in a
 * file, the name shown for a reference, and the helper that binds one row of a grid to a time
 * property and an event reference of a node.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace LanroRen
{
    /// <summary>
    /// Modal list of nodes; OK, Enter or a double-click close it with DialogResult.OK.
    /// </summary>
    public class hkSelectObjectsForm : Form
    {
        private readonly ListBox m_list = new ListBox();

        public hkSelectObjectsForm()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            // Both buttons dock right and Cancel is added last, so WinForms docks it first at the
            // far edge with OK to its left.
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            m_list.Dock = DockStyle.Fill;
            // Closes with OK even when the click lands on empty space; nothing is then selected
            // and the pick counts as cancelled.
            m_list.DoubleClick += delegate { DialogResult = DialogResult.OK; };
            Controls.Add(m_list);
            // The filling list is added before the button panel, so the panel docks first along
            // the bottom and the list takes the rest.
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
        }

        // lists the nodes of the class in the parent's file; OK puts the chosen one into childRef in
        // place of the old one, which with pDeleteReplaced is deleted when nothing else uses it
        public static bool PickAndAssignSingleChild(string parentKind, hkBaseNode parent, string childLabel, hkRefMaker childRef, hkClassEnum classEnum, Type type, bool pDeleteReplaced)
        {
            // A parent with no file gives null, and the loop guard then leaves the list empty.
            hkFile file = parent.ParentFile.QuickDeref(0);
            using (hkSelectObjectsForm form = new hkSelectObjectsForm())
            {
                form.Text = "Select " + childLabel + " of " + parentKind + " " + parent.Name;
                for (int i = 0; file != null && i < file.Nodes.RefCount; i++)
                {
                    hkBaseNode node = file.Nodes.QuickDeref(i);
                    // A node passes only if both its class tag and its runtime type match; deleted
                    // nodes have left the file and nulls are skipped.
                    if (node != null && node.ClassType == classEnum && type.IsInstanceOfType(node))
                        form.m_list.Items.Add(node);
                }
                // Preselects the current target; QuickDeref gives null when there is none or it
                // was deleted.
                form.m_list.SelectedItem = childRef.QuickDeref(0);

                // Cancel, closing the window, or OK with no selection all give null, and childRef
                // is left untouched.
                hkBaseNode chosen = form.ShowDialog() == DialogResult.OK ? form.m_list.SelectedItem as hkBaseNode : null;
                if (chosen == null)
                    return false;

                // When the caller has already opened a group, as hkObjectSelectorHelper does, this
                // one nests and the caller's label names the undo step.
                hkUndoSystem.BeginGroup("Assign " + childLabel + " to " + parentKind);
                // Linking the new target before removing old ones makes re-picking the current
                // node harmless: its ParentNodes briefly holds two entries, RemoveRefAt(0) drops
                // one, and the one left blocks auto-deleting.
                childRef.AddRef(chosen.ParentNodes);
                if (pDeleteReplaced)
                    hkRefUtils.BeginAutoDeleting();
                // Removes older entries from the front, leaving only the new link at index 0.
                while (childRef.RefCount > 1)
                    childRef.RemoveRefAt(0);
                if (pDeleteReplaced)
                    hkRefUtils.EndAutoDeleting();
                hkUndoSystem.EndGroup("Assign " + childLabel + " to " + parentKind);
                return true;
            }
        }
    }

    public static class hkNameEditHelper
    {
        /// <summary>
        /// Three cases: "(none)" when index is past the end, as for the wildcard's empty StateFrom;
        /// "(missing kind)" when the target was deleted; otherwise its Name.
        /// </summary>
        public static string GetTargetName(hkRefMaker target, int index, string kind)
        {
            if (index >= target.RefCount)
                return "(none)";
            if (target.RefMissing(index))
                return "(missing " + kind + ")";
            return target.QuickDeref(index).Name;
        }

        public static void ShowTargetNameInTextBox(Control textBox, hkRefMaker target, int index, string kind)
        {
            textBox.Text = GetTargetName(target, index, kind);
        }
    }

    // Column `column` of the row shows and edits the float field named by pTimeName; the next column
    // shows the event referenced by the field named by pEventName, and a double-click there opens the
    // picker over the file's events.
    public class hkObjectSelectorHelper
    {
        public delegate void Callback();

        private readonly DataGridView m_grid;
        private readonly int m_row, m_column;
        private readonly hkBaseNode m_node;
        private readonly FieldInfo m_timeField;
        private readonly hkRefMaker m_eventRef;
        private readonly string m_timeUndoLabel, m_eventUndoLabel, m_eventKind;
        private readonly hkClassEnum m_eventClass;
        private readonly Type m_eventType;
        private readonly Callback m_callback;
        /// <summary>
        /// True while ShowValues writes cells, so the CellValueChanged events this raises are not
        /// taken as edits.
        /// </summary>
        private bool m_updating;

        public hkObjectSelectorHelper(DataGridView grid, int row, int column, hkBaseNode node, string pTimeName, int pTimeIndex, string pTimeUndoLabel, string pEventName, int pEventIndex, string pEventUndoLabel, Type pEventType, object pFilter, hkBaseNode pEventSource, hkClassEnum pEventClass, bool pAllowNone, bool pAllowMissing, string pEventKind, bool pShowEdit, Callback callback, bool pNotify)
        {
            m_grid = grid;
            m_row = row;
            m_column = column;
            m_node = node;
            // pTimeName must name a public float field of the node; it is read and written through
            // this reflection handle.
            m_timeField = node.GetType().GetField(pTimeName);
            // Fetched once, which works because role lists such as hkTransition's are readonly
            // fields.
            m_eventRef = (hkRefMaker)node.GetType().GetField(pEventName).GetValue(node);
            m_timeUndoLabel = pTimeUndoLabel;
            m_eventUndoLabel = pEventUndoLabel;
            m_eventType = pEventType;
            m_eventClass = pEventClass;
            m_eventKind = pEventKind;
            m_callback = callback;

            // The Tag marks which helper owns the row; a later helper on the same row overwrites
            // it, and this one detaches on its next event.
            grid.Rows[row].Tag = this;
            ShowValues();
            grid.CellValueChanged += Grid_CellValueChanged;
            grid.CellDoubleClick += Grid_CellDoubleClick;
        }

        private void ShowValues()
        {
            m_updating = true;
            // Invariant culture keeps the text the same on any system: 0.1 shows as "0.1" and
            // parses back with a dot.
            m_grid[m_column, m_row].Value = ((float)m_timeField.GetValue(m_node)).ToString(CultureInfo.InvariantCulture);
            // The kind is lower-cased for the missing text, e.g. "Event" gives "(missing event)".
            m_grid[m_column + 1, m_row].Value = hkNameEditHelper.GetTargetName(m_eventRef, 0, m_eventKind.ToLowerInvariant());
            m_updating = false;
        }

        // a helper whose row was cleared or handed to a newer helper stops listening
        private bool IsMine(int row)
        {
            // Handlers are removed lazily: once the grid has too few rows, e.g. after ClearAll, or
            // the Tag names another helper, the first event that arrives detaches both and is
            // ignored.
            if (m_grid.Rows.Count > m_row && m_grid.Rows[m_row].Tag == this)
                return row == m_row;
            m_grid.CellValueChanged -= Grid_CellValueChanged;
            m_grid.CellDoubleClick -= Grid_CellDoubleClick;
            return false;
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_updating || !IsMine(e.RowIndex) || e.ColumnIndex != m_column)
                return;

            float time;
            object text = m_grid[m_column, m_row].Value;
            // Text that does not parse changes nothing, and ShowValues below puts the stored value
            // back, so "abc" reverts to "0.1".
            if (text != null && Single.TryParse(text.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out time))
            {
                hkUndoSystem.BeginGroup(m_timeUndoLabel);
                m_timeField.SetValue(m_node, time);
                hkUndoSystem.EndGroup(m_timeUndoLabel);
                // Runs after the group closes, so the callback sees the stored value.
                m_callback();
            }
            // Also rewrites accepted input in canonical form, e.g. "1e-1" becomes "0.1".
            ShowValues();
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!IsMine(e.RowIndex) || e.ColumnIndex != m_column + 1)
                return;

            hkUndoSystem.BeginGroup(m_eventUndoLabel);
            // Replaced events are never deleted here, even with no parent left; parentKind is the
            // class tag's name, so the title reads "Select <kind> of Transition Swim to Jump".
            bool ok = hkSelectObjectsForm.PickAndAssignSingleChild(m_node.ClassType.ToString(), m_node, m_eventKind, m_eventRef, m_eventClass, m_eventType, false);
            hkUndoSystem.EndGroup(m_eventUndoLabel);
            // A cancelled pick leaves the row as it was: the cells are not rewritten and the
            // callback does not run.
            if (ok)
            {
                ShowValues();
                m_callback();
            }
        }
    }
}
