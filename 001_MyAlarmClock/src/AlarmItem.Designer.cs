namespace MyAlarmClock {
    partial class AlarmItem {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.labelName = new System.Windows.Forms.Label();
			this.labelSchedule = new System.Windows.Forms.Label();
			this.labelNext = new System.Windows.Forms.Label();
			this.panelTop = new System.Windows.Forms.FlowLayoutPanel();
			this.contextMenuStripRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemEnabled = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.toolStripMenuItemTest = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripRightClick.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.labelName.Location = new System.Drawing.Point(46, 6);
			this.labelName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(49, 17);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "Name";
			this.labelName.DoubleClick += new System.EventHandler(this.AlarmItem_DoubleClick);
			this.labelName.Click += new System.EventHandler(this.AlarmItem_Click);
			this.labelName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AlarmItem_MouseClick);
			// 
			// labelSchedule
			// 
			this.labelSchedule.AutoSize = true;
			this.labelSchedule.Location = new System.Drawing.Point(94, 6);
			this.labelSchedule.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.labelSchedule.Name = "labelSchedule";
			this.labelSchedule.Size = new System.Drawing.Size(67, 17);
			this.labelSchedule.TabIndex = 2;
			this.labelSchedule.Text = "Schedule";
			this.labelSchedule.DoubleClick += new System.EventHandler(this.AlarmItem_DoubleClick);
			this.labelSchedule.Click += new System.EventHandler(this.AlarmItem_Click);
			this.labelSchedule.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AlarmItem_MouseClick);
			// 
			// labelNext
			// 
			this.labelNext.AutoSize = true;
			this.labelNext.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelNext.Location = new System.Drawing.Point(46, 25);
			this.labelNext.Name = "labelNext";
			this.labelNext.Size = new System.Drawing.Size(224, 17);
			this.labelNext.TabIndex = 3;
			this.labelNext.Text = "Next activation blah blah blah blah";
			this.labelNext.DoubleClick += new System.EventHandler(this.AlarmItem_DoubleClick);
			this.labelNext.Click += new System.EventHandler(this.AlarmItem_Click);
			this.labelNext.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AlarmItem_MouseClick);
			// 
			// panelTop
			// 
			this.panelTop.AutoSize = true;
			this.panelTop.Location = new System.Drawing.Point(43, 6);
			this.panelTop.Margin = new System.Windows.Forms.Padding(0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(200, 17);
			this.panelTop.TabIndex = 4;
			this.panelTop.DoubleClick += new System.EventHandler(this.AlarmItem_DoubleClick);
			this.panelTop.Click += new System.EventHandler(this.AlarmItem_Click);
			this.panelTop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AlarmItem_MouseClick);
			// 
			// contextMenuStripRightClick
			// 
			this.contextMenuStripRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemTest,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator1,
            this.toolStripMenuItemEnabled});
			this.contextMenuStripRightClick.Name = "contextMenuStripRightClick";
			this.contextMenuStripRightClick.Size = new System.Drawing.Size(153, 128);
			// 
			// toolStripMenuItemEdit
			// 
			this.toolStripMenuItemEdit.Font = new System.Drawing.Font("Segoe UI", 8.4F, System.Drawing.FontStyle.Bold);
			this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
			this.toolStripMenuItemEdit.Size = new System.Drawing.Size(152, 24);
			this.toolStripMenuItemEdit.Text = "Edit";
			this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
			// 
			// toolStripMenuItemDelete
			// 
			this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
			this.toolStripMenuItemDelete.Size = new System.Drawing.Size(152, 24);
			this.toolStripMenuItemDelete.Text = "Delete";
			this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
			// 
			// toolStripMenuItemEnabled
			// 
			this.toolStripMenuItemEnabled.Checked = true;
			this.toolStripMenuItemEnabled.CheckOnClick = true;
			this.toolStripMenuItemEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItemEnabled.Name = "toolStripMenuItemEnabled";
			this.toolStripMenuItemEnabled.Size = new System.Drawing.Size(152, 24);
			this.toolStripMenuItemEnabled.Text = "Enabled";
			this.toolStripMenuItemEnabled.Click += new System.EventHandler(this.toolStripMenuItemEnabled_Click);
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Image = global::MyAlarmClock.Properties.Resources.clock;
			this.pictureBoxIcon.InitialImage = global::MyAlarmClock.Properties.Resources.clock;
			this.pictureBoxIcon.Location = new System.Drawing.Point(10, 12);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(25, 25);
			this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxIcon.TabIndex = 5;
			this.pictureBoxIcon.TabStop = false;
			this.pictureBoxIcon.DoubleClick += new System.EventHandler(this.AlarmItem_DoubleClick);
			this.pictureBoxIcon.Click += new System.EventHandler(this.AlarmItem_Click);
			this.pictureBoxIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AlarmItem_MouseClick);
			// 
			// toolStripMenuItemTest
			// 
			this.toolStripMenuItemTest.Name = "toolStripMenuItemTest";
			this.toolStripMenuItemTest.Size = new System.Drawing.Size(152, 24);
			this.toolStripMenuItemTest.Text = "Test alarm";
			this.toolStripMenuItemTest.Click += new System.EventHandler(this.toolStripMenuItemTest_Click);
			// 
			// AlarmItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.pictureBoxIcon);
			this.Controls.Add(this.labelNext);
			this.Controls.Add(this.labelSchedule);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.panelTop);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "AlarmItem";
			this.Size = new System.Drawing.Size(629, 49);
			this.DoubleClick += new System.EventHandler(this.AlarmItem_DoubleClick);
			this.Click += new System.EventHandler(this.AlarmItem_Click);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AlarmItem_MouseClick);
			this.contextMenuStripRightClick.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Label labelNext;
        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRightClick;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEnabled;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTest;
	}
}
