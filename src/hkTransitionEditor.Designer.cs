namespace LanroRen
{
    partial class hkTransitionEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hkTransitionEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.eventTextBox = new CustomControls.hkLabel();
            this.raiseEventButton = new System.Windows.Forms.Button();
            this.editEventButton = new System.Windows.Forms.Button();
            this.chooseEventButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.conditionEditButton = new System.Windows.Forms.Button();
            this.conditionEllipsisButton = new System.Windows.Forms.Button();
            this.conditionTextBox = new CustomControls.hkLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.fromStateRadio = new System.Windows.Forms.RadioButton();
            this.toStateRadio = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.editToNestedStateButton = new System.Windows.Forms.Button();
            this.toNestedStateComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.editToStateButton = new System.Windows.Forms.Button();
            this.toStateComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.editFromNestedStateButton = new System.Windows.Forms.Button();
            this.editFromStateButton = new System.Windows.Forms.Button();
            this.fromNestedStateComboBox = new System.Windows.Forms.ComboBox();
            this.fromStateGrid = new CustomControls.hkDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fromStateComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.priorityTextBox = new System.Windows.Forms.TextBox();
            this.doNotInterruptCheckBox = new System.Windows.Forms.CheckBox();
            this.scratchPadBar = new LanroRen.hkScratchPadBar();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.allowSelfTransitionCheckBox = new System.Windows.Forms.CheckBox();
            this.wildcardBothRadio = new System.Windows.Forms.RadioButton();
            this.wildcardLocalRadio = new System.Windows.Forms.RadioButton();
            this.wildcardGlobalRadio = new System.Windows.Forms.RadioButton();
            this.effectTextBox = new CustomControls.hkLabel();
            this.editEffectButton = new System.Windows.Forms.Button();
            this.chooseNewEffectButton = new System.Windows.Forms.Button();
            this.disallowRandomTransitionCheckBox = new System.Windows.Forms.CheckBox();
            this.disallowReturnToPreviousStateCheckBox = new System.Windows.Forms.CheckBox();
            this.abutAtEndOfFromStateCheckBox = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.durationLabel = new System.Windows.Forms.Label();
            this.durationSpinner = new CustomControls.hkSpinnerControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.disableCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fromStateGrid)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.durationSpinner)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // eventTextBox
            // 
            this.eventTextBox.AllowDrop = true;
            this.eventTextBox.AutoEllipsis = true;
            this.eventTextBox.BorderColor = System.Drawing.Color.DarkGray;
            this.eventTextBox.Location = new System.Drawing.Point(10, 22);
            this.eventTextBox.Name = "eventTextBox";
            this.eventTextBox.Padding = new System.Windows.Forms.Padding(2);
            this.eventTextBox.Size = new System.Drawing.Size(250, 20);
            this.eventTextBox.TabIndex = 310;
            this.eventTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.eventTextBox.DoubleClick += new System.EventHandler(this.eventTextBox_DoubleClick);
            // 
            // raiseEventButton
            // 
            this.raiseEventButton.FlatAppearance.BorderSize = 0;
            this.raiseEventButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.raiseEventButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.raiseEventButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.raiseEventButton.Image = ((System.Drawing.Image)(resources.GetObject("raiseEventButton.Image")));
            this.raiseEventButton.Location = new System.Drawing.Point(322, 20);
            this.raiseEventButton.Name = "raiseEventButton";
            this.raiseEventButton.Size = new System.Drawing.Size(24, 24);
            this.raiseEventButton.TabIndex = 2;
            this.toolTip1.SetToolTip(this.raiseEventButton, "Raise");
            this.raiseEventButton.Click += new System.EventHandler(this.raiseEventButton_Click);
            // 
            // editEventButton
            // 
            this.editEventButton.FlatAppearance.BorderSize = 0;
            this.editEventButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.editEventButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.editEventButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editEventButton.Image = ((System.Drawing.Image)(resources.GetObject("editEventButton.Image")));
            this.editEventButton.Location = new System.Drawing.Point(294, 20);
            this.editEventButton.Name = "editEventButton";
            this.editEventButton.Size = new System.Drawing.Size(24, 24);
            this.editEventButton.TabIndex = 1;
            this.toolTip1.SetToolTip(this.editEventButton, "Edit");
            this.editEventButton.Click += new System.EventHandler(this.editEventButton_Click);
            // 
            // chooseEventButton
            // 
            this.chooseEventButton.FlatAppearance.BorderSize = 0;
            this.chooseEventButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.chooseEventButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.chooseEventButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chooseEventButton.Image = ((System.Drawing.Image)(resources.GetObject("chooseEventButton.Image")));
            this.chooseEventButton.Location = new System.Drawing.Point(266, 20);
            this.chooseEventButton.Name = "chooseEventButton";
            this.chooseEventButton.Size = new System.Drawing.Size(24, 24);
            this.chooseEventButton.TabIndex = 0;
            this.toolTip1.SetToolTip(this.chooseEventButton, "Select...");
            this.chooseEventButton.Click += new System.EventHandler(this.chooseEventButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.conditionEditButton);
            this.groupBox1.Controls.Add(this.conditionEllipsisButton);
            this.groupBox1.Controls.Add(this.conditionTextBox);
            this.groupBox1.Location = new System.Drawing.Point(378, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(355, 43);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Condition";
            // 
            // conditionEditButton
            // 
            this.conditionEditButton.FlatAppearance.BorderSize = 0;
            this.conditionEditButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.conditionEditButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.conditionEditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conditionEditButton.Image = ((System.Drawing.Image)(resources.GetObject("conditionEditButton.Image")));
            this.conditionEditButton.Location = new System.Drawing.Point(320, 13);
            this.conditionEditButton.Name = "conditionEditButton";
            this.conditionEditButton.Size = new System.Drawing.Size(24, 24);
            this.conditionEditButton.TabIndex = 9;
            this.toolTip1.SetToolTip(this.conditionEditButton, "Edit");
            this.conditionEditButton.UseVisualStyleBackColor = true;
            this.conditionEditButton.Click += new System.EventHandler(this.conditionEditButton_Click);
            // 
            // conditionEllipsisButton
            // 
            this.conditionEllipsisButton.FlatAppearance.BorderSize = 0;
            this.conditionEllipsisButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.conditionEllipsisButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.conditionEllipsisButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conditionEllipsisButton.Image = ((System.Drawing.Image)(resources.GetObject("conditionEllipsisButton.Image")));
            this.conditionEllipsisButton.Location = new System.Drawing.Point(294, 13);
            this.conditionEllipsisButton.Name = "conditionEllipsisButton";
            this.conditionEllipsisButton.Size = new System.Drawing.Size(24, 24);
            this.conditionEllipsisButton.TabIndex = 8;
            this.toolTip1.SetToolTip(this.conditionEllipsisButton, "Select...");
            this.conditionEllipsisButton.UseVisualStyleBackColor = true;
            this.conditionEllipsisButton.Click += new System.EventHandler(this.conditionEllipsisButton_Click);
            // 
            // conditionTextBox
            // 
            this.conditionTextBox.AllowDrop = true;
            this.conditionTextBox.AutoEllipsis = true;
            this.conditionTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(213)))), ((int)(((byte)(217)))));
            this.conditionTextBox.BorderColor = System.Drawing.Color.DarkGray;
            this.conditionTextBox.Location = new System.Drawing.Point(10, 16);
            this.conditionTextBox.Name = "conditionTextBox";
            this.conditionTextBox.Padding = new System.Windows.Forms.Padding(2);
            this.conditionTextBox.Size = new System.Drawing.Size(278, 20);
            this.conditionTextBox.TabIndex = 318;
            this.conditionTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.conditionTextBox.DoubleClick += new System.EventHandler(this.conditionTextBox_DoubleClick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.fromStateRadio);
            this.groupBox4.Controls.Add(this.toStateRadio);
            this.groupBox4.Location = new System.Drawing.Point(378, 141);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(209, 43);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "State During Transition";
            // 
            // fromStateRadio
            // 
            this.fromStateRadio.AutoSize = true;
            this.fromStateRadio.Location = new System.Drawing.Point(8, 18);
            this.fromStateRadio.Name = "fromStateRadio";
            this.fromStateRadio.Size = new System.Drawing.Size(76, 17);
            this.fromStateRadio.TabIndex = 10;
            this.fromStateRadio.TabStop = true;
            this.fromStateRadio.Text = "From State";
            this.fromStateRadio.UseVisualStyleBackColor = true;
            this.fromStateRadio.CheckedChanged += new System.EventHandler(this.fromStateRadio_CheckedChanged);
            // 
            // toStateRadio
            // 
            this.toStateRadio.AutoSize = true;
            this.toStateRadio.Location = new System.Drawing.Point(106, 18);
            this.toStateRadio.Name = "toStateRadio";
            this.toStateRadio.Size = new System.Drawing.Size(66, 17);
            this.toStateRadio.TabIndex = 11;
            this.toStateRadio.TabStop = true;
            this.toStateRadio.Text = "To State";
            this.toStateRadio.UseVisualStyleBackColor = true;
            this.toStateRadio.CheckedChanged += new System.EventHandler(this.toStateRadio_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.editToNestedStateButton);
            this.groupBox5.Controls.Add(this.toNestedStateComboBox);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.editToStateButton);
            this.groupBox5.Controls.Add(this.toStateComboBox);
            this.groupBox5.Location = new System.Drawing.Point(378, 7);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(355, 78);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "To";
            // 
            // editToNestedStateButton
            // 
            this.editToNestedStateButton.FlatAppearance.BorderSize = 0;
            this.editToNestedStateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editToNestedStateButton.Image = ((System.Drawing.Image)(resources.GetObject("editToNestedStateButton.Image")));
            this.editToNestedStateButton.Location = new System.Drawing.Point(320, 42);
            this.editToNestedStateButton.Name = "editToNestedStateButton";
            this.editToNestedStateButton.Size = new System.Drawing.Size(24, 24);
            this.editToNestedStateButton.TabIndex = 7;
            this.toolTip1.SetToolTip(this.editToNestedStateButton, "Edit");
            this.editToNestedStateButton.UseVisualStyleBackColor = true;
            this.editToNestedStateButton.Click += new System.EventHandler(this.editToNestedStateButton_Click);
            // 
            // toNestedStateComboBox
            // 
            this.toNestedStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toNestedStateComboBox.FormattingEnabled = true;
            this.toNestedStateComboBox.Location = new System.Drawing.Point(84, 44);
            this.toNestedStateComboBox.Name = "toNestedStateComboBox";
            this.toNestedStateComboBox.Size = new System.Drawing.Size(230, 21);
            this.toNestedStateComboBox.TabIndex = 6;
            this.toNestedStateComboBox.SelectionChangeCommitted += new System.EventHandler(this.toNestedStateComboBox_SelectionChangeCommitted);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Nested State:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "State:";
            // 
            // editToStateButton
            // 
            this.editToStateButton.FlatAppearance.BorderSize = 0;
            this.editToStateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editToStateButton.Image = ((System.Drawing.Image)(resources.GetObject("editToStateButton.Image")));
            this.editToStateButton.Location = new System.Drawing.Point(320, 15);
            this.editToStateButton.Name = "editToStateButton";
            this.editToStateButton.Size = new System.Drawing.Size(24, 24);
            this.editToStateButton.TabIndex = 5;
            this.toolTip1.SetToolTip(this.editToStateButton, "Edit");
            this.editToStateButton.UseVisualStyleBackColor = true;
            this.editToStateButton.Click += new System.EventHandler(this.editToStateButton_Click);
            // 
            // toStateComboBox
            // 
            this.toStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toStateComboBox.FormattingEnabled = true;
            this.toStateComboBox.Location = new System.Drawing.Point(44, 16);
            this.toStateComboBox.Name = "toStateComboBox";
            this.toStateComboBox.Size = new System.Drawing.Size(270, 21);
            this.toStateComboBox.TabIndex = 4;
            this.toStateComboBox.SelectionChangeCommitted += new System.EventHandler(this.toStateComboBox_SelectionChangeCommitted);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.editFromNestedStateButton);
            this.groupBox6.Controls.Add(this.editFromStateButton);
            this.groupBox6.Controls.Add(this.fromNestedStateComboBox);
            this.groupBox6.Controls.Add(this.fromStateGrid);
            this.groupBox6.Controls.Add(this.fromStateComboBox);
            this.groupBox6.Location = new System.Drawing.Point(9, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(361, 231);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "From";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "State:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Nested State:";
            // 
            // editFromNestedStateButton
            // 
            this.editFromNestedStateButton.FlatAppearance.BorderSize = 0;
            this.editFromNestedStateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editFromNestedStateButton.Image = ((System.Drawing.Image)(resources.GetObject("editFromNestedStateButton.Image")));
            this.editFromNestedStateButton.Location = new System.Drawing.Point(328, 42);
            this.editFromNestedStateButton.Name = "editFromNestedStateButton";
            this.editFromNestedStateButton.Size = new System.Drawing.Size(24, 24);
            this.editFromNestedStateButton.TabIndex = 3;
            this.toolTip1.SetToolTip(this.editFromNestedStateButton, "Edit");
            this.editFromNestedStateButton.UseVisualStyleBackColor = true;
            this.editFromNestedStateButton.Click += new System.EventHandler(this.editFromNestedStateButton_Click);
            // 
            // editFromStateButton
            // 
            this.editFromStateButton.FlatAppearance.BorderSize = 0;
            this.editFromStateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editFromStateButton.Image = ((System.Drawing.Image)(resources.GetObject("editFromStateButton.Image")));
            this.editFromStateButton.Location = new System.Drawing.Point(328, 14);
            this.editFromStateButton.Name = "editFromStateButton";
            this.editFromStateButton.Size = new System.Drawing.Size(24, 24);
            this.editFromStateButton.TabIndex = 1;
            this.toolTip1.SetToolTip(this.editFromStateButton, "Edit");
            this.editFromStateButton.UseVisualStyleBackColor = true;
            this.editFromStateButton.Click += new System.EventHandler(this.editFromStateButton_Click);
            // 
            // fromNestedStateComboBox
            // 
            this.fromNestedStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fromNestedStateComboBox.FormattingEnabled = true;
            this.fromNestedStateComboBox.Location = new System.Drawing.Point(88, 44);
            this.fromNestedStateComboBox.Name = "fromNestedStateComboBox";
            this.fromNestedStateComboBox.Size = new System.Drawing.Size(234, 21);
            this.fromNestedStateComboBox.TabIndex = 2;
            this.fromNestedStateComboBox.SelectionChangeCommitted += new System.EventHandler(this.fromNestedStateComboBox_SelectionChangeCommitted);
            // 
            // fromStateGrid
            // 
            this.fromStateGrid.AllowUserToAddRows = false;
            this.fromStateGrid.AllowUserToDeleteRows = false;
            this.fromStateGrid.AllowUserToResizeColumns = false;
            this.fromStateGrid.AllowUserToResizeRows = false;
            this.fromStateGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.fromStateGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.fromStateGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.fromStateGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.fromStateGrid.EnableHeadersVisualStyles = false;
            this.fromStateGrid.FixLastColumnOnFirstShow = true;
            this.fromStateGrid.Location = new System.Drawing.Point(12, 77);
            this.fromStateGrid.MultiSelect = false;
            this.fromStateGrid.Name = "fromStateGrid";
            this.fromStateGrid.RowHeadersVisible = false;
            this.fromStateGrid.Size = new System.Drawing.Size(339, 147);
            this.fromStateGrid.TabIndex = 6;
            this.fromStateGrid.TabStop = false;
            this.fromStateGrid.UseDummyScrollbar = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Properties";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 125;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Value Type";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 85;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Value";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 125;
            // 
            // fromStateComboBox
            // 
            this.fromStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fromStateComboBox.FormattingEnabled = true;
            this.fromStateComboBox.Location = new System.Drawing.Point(48, 16);
            this.fromStateComboBox.Name = "fromStateComboBox";
            this.fromStateComboBox.Size = new System.Drawing.Size(274, 21);
            this.fromStateComboBox.TabIndex = 0;
            this.fromStateComboBox.SelectionChangeCommitted += new System.EventHandler(this.fromStateComboBox_SelectionChangeCommitted);
            this.fromStateComboBox.Enter += new System.EventHandler(this.fromStateComboBox_Enter);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.priorityTextBox);
            this.groupBox7.Controls.Add(this.doNotInterruptCheckBox);
            this.groupBox7.Location = new System.Drawing.Point(378, 190);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(209, 45);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Interruption Priority";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(118, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Priority:";
            // 
            // priorityTextBox
            // 
            this.priorityTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.priorityTextBox.Location = new System.Drawing.Point(165, 16);
            this.priorityTextBox.Name = "priorityTextBox";
            this.priorityTextBox.Size = new System.Drawing.Size(33, 20);
            this.priorityTextBox.TabIndex = 13;
            this.priorityTextBox.Leave += new System.EventHandler(this.priorityTextBox_Leave);
            this.priorityTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.priorityTextBox_KeyPress);
            // 
            // doNotInterruptCheckBox
            // 
            this.doNotInterruptCheckBox.AutoSize = true;
            this.doNotInterruptCheckBox.Location = new System.Drawing.Point(12, 19);
            this.doNotInterruptCheckBox.Name = "doNotInterruptCheckBox";
            this.doNotInterruptCheckBox.Size = new System.Drawing.Size(102, 17);
            this.doNotInterruptCheckBox.TabIndex = 12;
            this.doNotInterruptCheckBox.Text = "Do Not Interrupt";
            this.doNotInterruptCheckBox.UseVisualStyleBackColor = true;
            this.doNotInterruptCheckBox.CheckedChanged += new System.EventHandler(this.doNotInterruptCheckBox_CheckedChanged);
            // 
            // scratchPadBar
            // 
            this.scratchPadBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.scratchPadBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.scratchPadBar.Location = new System.Drawing.Point(0, 0);
            this.scratchPadBar.Name = "scratchPadBar";
            this.scratchPadBar.Size = new System.Drawing.Size(934, 45);
            this.scratchPadBar.TabIndex = 0;
            this.scratchPadBar.TitleString = "Transition Editor";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.allowSelfTransitionCheckBox);
            this.groupBox9.Controls.Add(this.wildcardBothRadio);
            this.groupBox9.Controls.Add(this.wildcardLocalRadio);
            this.groupBox9.Controls.Add(this.wildcardGlobalRadio);
            this.groupBox9.Location = new System.Drawing.Point(378, 13);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(150, 143);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Wild-Card Settings";
            // 
            // allowSelfTransitionCheckBox
            // 
            this.allowSelfTransitionCheckBox.AutoSize = true;
            this.allowSelfTransitionCheckBox.Location = new System.Drawing.Point(18, 111);
            this.allowSelfTransitionCheckBox.Name = "allowSelfTransitionCheckBox";
            this.allowSelfTransitionCheckBox.Size = new System.Drawing.Size(121, 17);
            this.allowSelfTransitionCheckBox.TabIndex = 9;
            this.allowSelfTransitionCheckBox.Text = "Allow Self-Transition";
            this.allowSelfTransitionCheckBox.UseVisualStyleBackColor = true;
            this.allowSelfTransitionCheckBox.CheckedChanged += new System.EventHandler(this.allowSelfTransitionCheckBox_CheckedChanged);
            // 
            // wildcardBothRadio
            // 
            this.wildcardBothRadio.AutoSize = true;
            this.wildcardBothRadio.Location = new System.Drawing.Point(18, 68);
            this.wildcardBothRadio.Name = "wildcardBothRadio";
            this.wildcardBothRadio.Size = new System.Drawing.Size(47, 17);
            this.wildcardBothRadio.TabIndex = 8;
            this.wildcardBothRadio.TabStop = true;
            this.wildcardBothRadio.Text = "Both";
            this.wildcardBothRadio.UseVisualStyleBackColor = true;
            this.wildcardBothRadio.CheckedChanged += new System.EventHandler(this.wildcardBothRadio_CheckedChanged);
            // 
            // wildcardLocalRadio
            // 
            this.wildcardLocalRadio.AutoSize = true;
            this.wildcardLocalRadio.Location = new System.Drawing.Point(18, 45);
            this.wildcardLocalRadio.Name = "wildcardLocalRadio";
            this.wildcardLocalRadio.Size = new System.Drawing.Size(51, 17);
            this.wildcardLocalRadio.TabIndex = 7;
            this.wildcardLocalRadio.TabStop = true;
            this.wildcardLocalRadio.Text = "Local";
            this.wildcardLocalRadio.UseVisualStyleBackColor = true;
            this.wildcardLocalRadio.CheckedChanged += new System.EventHandler(this.wildcardLocalRadio_CheckedChanged);
            // 
            // wildcardGlobalRadio
            // 
            this.wildcardGlobalRadio.AutoSize = true;
            this.wildcardGlobalRadio.Location = new System.Drawing.Point(18, 23);
            this.wildcardGlobalRadio.Name = "wildcardGlobalRadio";
            this.wildcardGlobalRadio.Size = new System.Drawing.Size(55, 17);
            this.wildcardGlobalRadio.TabIndex = 6;
            this.wildcardGlobalRadio.TabStop = true;
            this.wildcardGlobalRadio.Text = "Global";
            this.wildcardGlobalRadio.UseVisualStyleBackColor = true;
            this.wildcardGlobalRadio.CheckedChanged += new System.EventHandler(this.wildcardGlobalRadio_CheckedChanged);
            // 
            // effectTextBox
            // 
            this.effectTextBox.AllowDrop = true;
            this.effectTextBox.AutoEllipsis = true;
            this.effectTextBox.BorderColor = System.Drawing.Color.DarkGray;
            this.effectTextBox.Location = new System.Drawing.Point(11, 21);
            this.effectTextBox.Name = "effectTextBox";
            this.effectTextBox.Padding = new System.Windows.Forms.Padding(2);
            this.effectTextBox.Size = new System.Drawing.Size(249, 20);
            this.effectTextBox.TabIndex = 311;
            this.effectTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.effectTextBox.DoubleClick += new System.EventHandler(this.effectTextBox_DoubleClick);
            this.effectTextBox.DragOver += new System.Windows.Forms.DragEventHandler(this.effectTextBox_DragOver);
            this.effectTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.effectTextBox_DragDrop);
            // 
            // editEffectButton
            // 
            this.editEffectButton.FlatAppearance.BorderSize = 0;
            this.editEffectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editEffectButton.Image = ((System.Drawing.Image)(resources.GetObject("editEffectButton.Image")));
            this.editEffectButton.Location = new System.Drawing.Point(294, 19);
            this.editEffectButton.Name = "editEffectButton";
            this.editEffectButton.Size = new System.Drawing.Size(24, 24);
            this.editEffectButton.TabIndex = 4;
            this.toolTip1.SetToolTip(this.editEffectButton, "Edit");
            this.editEffectButton.Click += new System.EventHandler(this.editEffectButton_Click);
            // 
            // chooseNewEffectButton
            // 
            this.chooseNewEffectButton.FlatAppearance.BorderSize = 0;
            this.chooseNewEffectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chooseNewEffectButton.Image = ((System.Drawing.Image)(resources.GetObject("chooseNewEffectButton.Image")));
            this.chooseNewEffectButton.Location = new System.Drawing.Point(266, 19);
            this.chooseNewEffectButton.Name = "chooseNewEffectButton";
            this.chooseNewEffectButton.Size = new System.Drawing.Size(24, 24);
            this.chooseNewEffectButton.TabIndex = 3;
            this.toolTip1.SetToolTip(this.chooseNewEffectButton, "Select...");
            this.chooseNewEffectButton.Click += new System.EventHandler(this.chooseNewEffectButton_Click);
            // 
            // disallowRandomTransitionCheckBox
            // 
            this.disallowRandomTransitionCheckBox.AutoSize = true;
            this.disallowRandomTransitionCheckBox.Location = new System.Drawing.Point(602, 145);
            this.disallowRandomTransitionCheckBox.Name = "disallowRandomTransitionCheckBox";
            this.disallowRandomTransitionCheckBox.Size = new System.Drawing.Size(157, 17);
            this.disallowRandomTransitionCheckBox.TabIndex = 14;
            this.disallowRandomTransitionCheckBox.Text = "Disallow Random Transition";
            this.disallowRandomTransitionCheckBox.UseVisualStyleBackColor = true;
            this.disallowRandomTransitionCheckBox.CheckedChanged += new System.EventHandler(this.disallowRandomTransitionCheckBox_CheckedChanged);
            // 
            // disallowReturnToPreviousStateCheckBox
            // 
            this.disallowReturnToPreviousStateCheckBox.AutoSize = true;
            this.disallowReturnToPreviousStateCheckBox.Location = new System.Drawing.Point(602, 168);
            this.disallowReturnToPreviousStateCheckBox.Name = "disallowReturnToPreviousStateCheckBox";
            this.disallowReturnToPreviousStateCheckBox.Size = new System.Drawing.Size(188, 17);
            this.disallowReturnToPreviousStateCheckBox.TabIndex = 15;
            this.disallowReturnToPreviousStateCheckBox.Text = "Disallow Return To Previous State";
            this.disallowReturnToPreviousStateCheckBox.UseVisualStyleBackColor = true;
            this.disallowReturnToPreviousStateCheckBox.CheckedChanged += new System.EventHandler(this.disallowReturnToPreviousStateCheckBox_CheckedChanged);
            // 
            // abutAtEndOfFromStateCheckBox
            // 
            this.abutAtEndOfFromStateCheckBox.AutoSize = true;
            this.abutAtEndOfFromStateCheckBox.Location = new System.Drawing.Point(602, 191);
            this.abutAtEndOfFromStateCheckBox.Name = "abutAtEndOfFromStateCheckBox";
            this.abutAtEndOfFromStateCheckBox.Size = new System.Drawing.Size(148, 17);
            this.abutAtEndOfFromStateCheckBox.TabIndex = 16;
            this.abutAtEndOfFromStateCheckBox.Text = "Abut at End of From State";
            this.abutAtEndOfFromStateCheckBox.UseVisualStyleBackColor = true;
            this.abutAtEndOfFromStateCheckBox.CheckedChanged += new System.EventHandler(this.abutAtEndOfFromStateCheckBox_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(934, 271);
            this.tabControl1.TabIndex = 122;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox9);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(926, 245);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Basic";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.effectTextBox);
            this.groupBox3.Controls.Add(this.chooseNewEffectButton);
            this.groupBox3.Controls.Add(this.durationLabel);
            this.groupBox3.Controls.Add(this.editEffectButton);
            this.groupBox3.Controls.Add(this.durationSpinner);
            this.groupBox3.Location = new System.Drawing.Point(9, 75);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(358, 81);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Transition Effect";
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new System.Drawing.Point(111, 53);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(50, 13);
            this.durationLabel.TabIndex = 313;
            this.durationLabel.Text = "Duration:";
            // 
            // durationSpinner
            // 
            this.durationSpinner.CurrentMax = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.durationSpinner.CurrentMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.durationSpinner.DecimalPlaces = 3;
            this.durationSpinner.DefaultMax = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.durationSpinner.DefaultMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.durationSpinner.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.durationSpinner.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.durationSpinner.Location = new System.Drawing.Point(165, 51);
            this.durationSpinner.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.durationSpinner.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.durationSpinner.Name = "durationSpinner";
            this.durationSpinner.Sensitivity = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.durationSpinner.SensitivityIsRelativeToRange = true;
            this.durationSpinner.ShowGraph = true;
            this.durationSpinner.Size = new System.Drawing.Size(62, 20);
            this.durationSpinner.Slop = 3;
            this.durationSpinner.TabIndex = 5;
            this.durationSpinner.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.durationSpinner.ValueMultiplier = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.durationSpinner.ValueChanged += new System.EventHandler(this.durationSpinner_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chooseEventButton);
            this.groupBox2.Controls.Add(this.editEventButton);
            this.groupBox2.Controls.Add(this.eventTextBox);
            this.groupBox2.Controls.Add(this.raiseEventButton);
            this.groupBox2.Location = new System.Drawing.Point(9, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(358, 56);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Event";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabPage2.Controls.Add(this.disableCheckBox);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.disallowRandomTransitionCheckBox);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.disallowReturnToPreviousStateCheckBox);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.abutAtEndOfFromStateCheckBox);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(926, 245);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced";
            // 
            // disableCheckBox
            // 
            this.disableCheckBox.AutoSize = true;
            this.disableCheckBox.Location = new System.Drawing.Point(602, 214);
            this.disableCheckBox.Name = "disableCheckBox";
            this.disableCheckBox.Size = new System.Drawing.Size(110, 17);
            this.disableCheckBox.TabIndex = 17;
            this.disableCheckBox.Text = "Disable Transition";
            this.disableCheckBox.UseVisualStyleBackColor = true;
            this.disableCheckBox.CheckedChanged += new System.EventHandler(this.disableCheckBox_CheckedChanged);
            // 
            // hkTransitionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(934, 316);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.scratchPadBar);
            this.Name = "hkTransitionEditor";
            this.Size = new System.Drawing.Size(934, 316);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fromStateGrid)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.durationSpinner)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private CustomControls.hkLabel eventTextBox;
        private System.Windows.Forms.Button raiseEventButton;
        private System.Windows.Forms.Button editEventButton;
        private System.Windows.Forms.Button chooseEventButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button conditionEditButton;
        private System.Windows.Forms.Button conditionEllipsisButton;
        private CustomControls.hkLabel conditionTextBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton fromStateRadio;
        private System.Windows.Forms.RadioButton toStateRadio;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button editToNestedStateButton;
        private System.Windows.Forms.ComboBox toNestedStateComboBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button editToStateButton;
        private System.Windows.Forms.ComboBox toStateComboBox;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button editFromNestedStateButton;
        private System.Windows.Forms.Button editFromStateButton;
        private System.Windows.Forms.ComboBox fromNestedStateComboBox;
        private CustomControls.hkDataGridView fromStateGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.ComboBox fromStateComboBox;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox priorityTextBox;
        private System.Windows.Forms.CheckBox doNotInterruptCheckBox;
        private LanroRen.hkScratchPadBar scratchPadBar;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox allowSelfTransitionCheckBox;
        private System.Windows.Forms.RadioButton wildcardBothRadio;
        private System.Windows.Forms.RadioButton wildcardLocalRadio;
        private System.Windows.Forms.RadioButton wildcardGlobalRadio;
        private CustomControls.hkLabel effectTextBox;
        private System.Windows.Forms.Button editEffectButton;
        private System.Windows.Forms.Button chooseNewEffectButton;
        private System.Windows.Forms.CheckBox disallowRandomTransitionCheckBox;
        private System.Windows.Forms.CheckBox disallowReturnToPreviousStateCheckBox;
        private System.Windows.Forms.CheckBox abutAtEndOfFromStateCheckBox;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label durationLabel;
        private CustomControls.hkSpinnerControl durationSpinner;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox disableCheckBox;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
