/*
 * The editor's own controls: a label with a coloured border, a grid whose last column can take the
 * rest of its width, and a spinner whose value can also be dragged with the mouse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public class hkLabel : Label
    {
        public Color BorderColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }
    }

    public class hkDataGridView : DataGridView
    {
        public bool FixLastColumnOnFirstShow { get; set; }
        public bool UseDummyScrollbar { get; set; }

        public void ClearAll()
        {
            Rows.Clear();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (FixLastColumnOnFirstShow && ColumnCount > 0)
                Columns[ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }

    // Dragging up or down from the arrows changes the value: Sensitivity pixels cover the whole
    // current range when SensitivityIsRelativeToRange, else one pixel is one Increment. Spinning is
    // true while such a drag lasts.
    public class hkSpinnerControl : NumericUpDown
    {
        private int m_dragStartY;
        private decimal m_dragStartValue;

        public decimal CurrentMin { get; set; }
        public decimal CurrentMax { get; set; }
        public decimal DefaultMin { get; set; }
        public decimal DefaultMax { get; set; }
        public decimal DefaultValue { get; set; }
        public decimal Sensitivity { get; set; }
        public bool SensitivityIsRelativeToRange { get; set; }
        public bool ShowGraph { get; set; }
        public int Slop { get; set; }
        public decimal ValueMultiplier { get; set; }
        public bool Spinning { get; private set; }

        public hkSpinnerControl()
        {
            foreach (Control part in Controls)
            {
                part.MouseDown += Part_MouseDown;
                part.MouseMove += Part_MouseMove;
                part.MouseUp += delegate { Spinning = false; };
            }
        }

        public void Init(float value, int decimals, float currentMin, float currentMax, float min, float max)
        {
            Minimum = (decimal)min;
            Maximum = (decimal)max;
            CurrentMin = (decimal)currentMin;
            CurrentMax = (decimal)currentMax;
            DecimalPlaces = decimals;
            Value = (decimal)value;
        }

        private void Part_MouseDown(object sender, MouseEventArgs e)
        {
            m_dragStartY = Control.MousePosition.Y;
            m_dragStartValue = Value;
        }

        private void Part_MouseMove(object sender, MouseEventArgs e)
        {
            int pixels = m_dragStartY - Control.MousePosition.Y;
            if (e.Button != MouseButtons.Left || (!Spinning && Math.Abs(pixels) <= Slop))
                return;

            Spinning = true;
            decimal step = (SensitivityIsRelativeToRange && Sensitivity > 0) ? (CurrentMax - CurrentMin) / Sensitivity : Increment;
            Value = Math.Max(Minimum, Math.Min(Maximum, m_dragStartValue + pixels * step));
        }
    }
}
