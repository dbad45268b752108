namespace MyAlarmClock
{
    partial class SettingsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelLocation = new System.Windows.Forms.Label();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.groupBoxScale = new System.Windows.Forms.GroupBox();
            this.radioButtonCelsius = new System.Windows.Forms.RadioButton();
            this.radioButtonFahrenheit = new System.Windows.Forms.RadioButton();
            this.groupBoxClock = new System.Windows.Forms.GroupBox();
            this.radioButton12Hour = new System.Windows.Forms.RadioButton();
            this.radioButton24Hour = new System.Windows.Forms.RadioButton();
            this.labelSnooze = new System.Windows.Forms.Label();
            this.numericUpDownSnooze = new System.Windows.Forms.NumericUpDown();
            this.labelMaxDuration = new System.Windows.Forms.Label();
            this.numericUpDownMaxDuration = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxScale.SuspendLayout();
            this.groupBoxClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSnooze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(12, 24);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(123, 17);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Weather location:";
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Location = new System.Drawing.Point(141, 21);
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.Size = new System.Drawing.Size(247, 22);
            this.textBoxLocation.TabIndex = 1;
            // 
            // groupBoxScale
            // 
            this.groupBoxScale.Controls.Add(this.radioButtonCelsius);
            this.groupBoxScale.Controls.Add(this.radioButtonFahrenheit);
            this.groupBoxScale.Location = new System.Drawing.Point(15, 58);
            this.groupBoxScale.Name = "groupBoxScale";
            this.groupBoxScale.Size = new System.Drawing.Size(180, 80);
            this.groupBoxScale.TabIndex = 2;
            this.groupBoxScale.TabStop = false;
            this.groupBoxScale.Text = "Temperature";
            // 
            // radioButtonCelsius
            // 
            this.radioButtonCelsius.AutoSize = true;
            this.radioButtonCelsius.Location = new System.Drawing.Point(12, 22);
            this.radioButtonCelsius.Name = "radioButtonCelsius";
            this.radioButtonCelsius.Size = new System.Drawing.Size(74, 21);
            this.radioButtonCelsius.TabIndex = 0;
            this.radioButtonCelsius.Text = "Celsius";
            this.radioButtonCelsius.UseVisualStyleBackColor = true;
            // 
            // radioButtonFahrenheit
            // 
            this.radioButtonFahrenheit.AutoSize = true;
            this.radioButtonFahrenheit.Location = new System.Drawing.Point(12, 49);
            this.radioButtonFahrenheit.Name = "radioButtonFahrenheit";
            this.radioButtonFahrenheit.Size = new System.Drawing.Size(97, 21);
            this.radioButtonFahrenheit.TabIndex = 1;
            this.radioButtonFahrenheit.Text = "Fahrenheit";
            this.radioButtonFahrenheit.UseVisualStyleBackColor = true;
            // 
            // groupBoxClock
            // 
            this.groupBoxClock.Controls.Add(this.radioButton12Hour);
            this.groupBoxClock.Controls.Add(this.radioButton24Hour);
            this.groupBoxClock.Location = new System.Drawing.Point(208, 58);
            this.groupBoxClock.Name = "groupBoxClock";
            this.groupBoxClock.Size = new System.Drawing.Size(180, 80);
            this.groupBoxClock.TabIndex = 3;
            this.groupBoxClock.TabStop = false;
            this.groupBoxClock.Text = "Clock";
            // 
            // radioButton12Hour
            // 
            this.radioButton12Hour.AutoSize = true;
            this.radioButton12Hour.Location = new System.Drawing.Point(12, 22);
            this.radioButton12Hour.Name = "radioButton12Hour";
            this.radioButton12Hour.Size = new System.Drawing.Size(75, 21);
            this.radioButton12Hour.TabIndex = 0;
            this.radioButton12Hour.Text = "12 hours";
            this.radioButton12Hour.UseVisualStyleBackColor = true;
            // 
            // radioButton24Hour
            // 
            this.radioButton24Hour.AutoSize = true;
            this.radioButton24Hour.Location = new System.Drawing.Point(12, 49);
            this.radioButton24Hour.Name = "radioButton24Hour";
            this.radioButton24Hour.Size = new System.Drawing.Size(75, 21);
            this.radioButton24Hour.TabIndex = 1;
            this.radioButton24Hour.Text = "24 hours";
            this.radioButton24Hour.UseVisualStyleBackColor = true;
            // 
            // labelSnooze
            // 
            this.labelSnooze.AutoSize = true;
            this.labelSnooze.Location = new System.Drawing.Point(12, 158);
            this.labelSnooze.Name = "labelSnooze";
            this.labelSnooze.Size = new System.Drawing.Size(170, 17);
            this.labelSnooze.TabIndex = 4;
            this.labelSnooze.Text = "Snooze length (minutes):";
            // 
            // numericUpDownSnooze
            // 
            this.numericUpDownSnooze.Location = new System.Drawing.Point(268, 156);
            this.numericUpDownSnooze.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numericUpDownSnooze.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSnooze.Name = "numericUpDownSnooze";
            this.numericUpDownSnooze.Size = new System.Drawing.Size(120, 22);
            this.numericUpDownSnooze.TabIndex = 5;
            this.numericUpDownSnooze.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelMaxDuration
            // 
            this.labelMaxDuration.AutoSize = true;
            this.labelMaxDuration.Location = new System.Drawing.Point(12, 192);
            this.labelMaxDuration.Name = "labelMaxDuration";
            this.labelMaxDuration.Size = new System.Drawing.Size(231, 17);
            this.labelMaxDuration.TabIndex = 6;
            this.labelMaxDuration.Text = "Maximum alarm length (minutes):";
            // 
            // numericUpDownMaxDuration
            // 
            this.numericUpDownMaxDuration.Location = new System.Drawing.Point(268, 190);
            this.numericUpDownMaxDuration.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numericUpDownMaxDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxDuration.Name = "numericUpDownMaxDuration";
            this.numericUpDownMaxDuration.Size = new System.Drawing.Size(120, 22);
            this.numericUpDownMaxDuration.TabIndex = 7;
            this.numericUpDownMaxDuration.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(108, 240);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(86, 25);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(208, 240);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 25);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(402, 284);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericUpDownMaxDuration);
            this.Controls.Add(this.labelMaxDuration);
            this.Controls.Add(this.numericUpDownSnooze);
            this.Controls.Add(this.labelSnooze);
            this.Controls.Add(this.groupBoxClock);
            this.Controls.Add(this.groupBoxScale);
            this.Controls.Add(this.textBoxLocation);
            this.Controls.Add(this.labelLocation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.groupBoxScale.ResumeLayout(false);
            this.groupBoxScale.PerformLayout();
            this.groupBoxClock.ResumeLayout(false);
            this.groupBoxClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSnooze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxDuration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.TextBox textBoxLocation;
        private System.Windows.Forms.GroupBox groupBoxScale;
        private System.Windows.Forms.RadioButton radioButtonCelsius;
        private System.Windows.Forms.RadioButton radioButtonFahrenheit;
        private System.Windows.Forms.GroupBox groupBoxClock;
        private System.Windows.Forms.RadioButton radioButton12Hour;
        private System.Windows.Forms.RadioButton radioButton24Hour;
        private System.Windows.Forms.Label labelSnooze;
        private System.Windows.Forms.NumericUpDown numericUpDownSnooze;
        private System.Windows.Forms.Label labelMaxDuration;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxDuration;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
