/*
 * The base of the editor's panels and the title bar above each one. A panel edits one node of the
 * type it accepts: on "SelectionChange" it takes the current selection when it is of that type.
 */
using System;
using System.Windows.Forms;

namespace LanroRen
{
    public class hkScratchPadBase : UserControl
    {
        public delegate void PopulateCallback();

        // the edited node is QuickDeref(0); the panel holds it without becoming one of its parents
        protected hkRefMaker<hkBaseNode> m_nodeRef = new hkRefMaker<hkBaseNode>(null);
        protected hkScratchPadBar m_theScratchPadBar;
        protected bool m_initializing;
        private Type m_nodeType;
        private PopulateCallback m_populate;
        private PopulateCallback m_refresh;

        // populate runs when a new node is taken, refresh when the same node is selected again
        public void Init(Type nodeType, hkScratchPadBar bar, PopulateCallback populate, PopulateCallback refresh)
        {
            m_nodeType = nodeType;
            m_theScratchPadBar = bar;
            m_populate = populate;
            m_refresh = refresh;
        }

        public virtual object OnMessage(object sender, string message, object parm1, object parm2, object parm3)
        {
            hkBaseNode selected = hkDataStore.SelectedObject;
            if (message != "SelectionChange" || m_nodeType == null || !m_nodeType.IsInstanceOfType(selected))
                return null;

            if (selected == m_nodeRef.QuickDeref(0))
            {
                m_refresh();
            }
            else
            {
                m_nodeRef.ClearRefs();
                m_nodeRef.AddRef(new hkRefMaker<hkBaseNode>(selected));
                m_populate();
            }
            return null;
        }
    }

    public class hkScratchPadBar : UserControl
    {
        private readonly Label m_title = new Label();

        public hkScratchPadBar()
        {
            m_title.Dock = DockStyle.Fill;
            m_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_title.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            Controls.Add(m_title);
        }

        public string TitleString
        {
            get { return m_title.Text; }
            set { m_title.Text = value; }
        }
    }
}
