namespace MyAlarmClock
{
    using System;
    using System.Windows.Forms;
    
    partial class EditAlarm : Form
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
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonOpenFile = new System.Windows.Forms.Button();
            this.textBoxMedia = new System.Windows.Forms.TextBox();
            this.labelMedia = new System.Windows.Forms.Label();
            this.openFileDialogMedia = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxSat = new System.Windows.Forms.CheckBox();
            this.checkBoxFri = new System.Windows.Forms.CheckBox();
            this.checkBoxThu = new System.Windows.Forms.CheckBox();
            this.checkBoxWed = new System.Windows.Forms.CheckBox();
            this.checkBoxTue = new System.Windows.Forms.CheckBox();
            this.checkBoxMon = new System.Windows.Forms.CheckBox();
            this.checkBoxSun = new System.Windows.Forms.CheckBox();
            this.checkBoxAllweek = new System.Windows.Forms.CheckBox();
            this.labelDays = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.labelTime = new System.Windows.Forms.Label();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.checkBoxWeather = new System.Windows.Forms.CheckBox();
            this.checkBoxDefaultMedia = new System.Windows.Forms.CheckBox();
            this.checkBoxLoop = new System.Windows.Forms.CheckBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(286, 312);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 25);
            this.buttonCancel.TabIndex = 47;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(186, 312);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(86, 25);
            this.buttonOK.TabIndex = 46;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.Location = new System.Drawing.Point(395, 192);
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Size = new System.Drawing.Size(86, 25);
            this.buttonOpenFile.TabIndex = 43;
            this.buttonOpenFile.Text = "Browse...";
            this.buttonOpenFile.UseVisualStyleBackColor = true;
            this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // textBoxMedia
            // 
            this.textBoxMedia.Location = new System.Drawing.Point(67, 194);
            this.textBoxMedia.Name = "textBoxMedia";
            this.textBoxMedia.Size = new System.Drawing.Size(321, 22);
            this.textBoxMedia.TabIndex = 42;
            // 
            // labelMedia
            // 
            this.labelMedia.AutoSize = true;
            this.labelMedia.Location = new System.Drawing.Point(12, 168);
            this.labelMedia.Name = "labelMedia";
            this.labelMedia.Size = new System.Drawing.Size(50, 17);
            this.labelMedia.TabIndex = 41;
            this.labelMedia.Text = "Media:";
            // 
            // openFileDialogMedia
            // 
            this.openFileDialogMedia.Filter = "Media files (*.mp3 ; *.wav)|*.mp3;*.wav";
            this.openFileDialogMedia.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogMedia_FileOk);
            // 
            // checkBoxSat
            // 
            this.checkBoxSat.AutoSize = true;
            this.checkBoxSat.Location = new System.Drawing.Point(430, 126);
            this.checkBoxSat.Name = "checkBoxSat";
            this.checkBoxSat.Size = new System.Drawing.Size(51, 21);
            this.checkBoxSat.TabIndex = 40;
            this.checkBoxSat.Text = "Sat";
            this.checkBoxSat.UseVisualStyleBackColor = true;
            // 
            // checkBoxFri
            // 
            this.checkBoxFri.AutoSize = true;
            this.checkBoxFri.Location = new System.Drawing.Point(378, 126);
            this.checkBoxFri.Name = "checkBoxFri";
            this.checkBoxFri.Size = new System.Drawing.Size(46, 21);
            this.checkBoxFri.TabIndex = 39;
            this.checkBoxFri.Text = "Fri";
            this.checkBoxFri.UseVisualStyleBackColor = true;
            // 
            // checkBoxThu
            // 
            this.checkBoxThu.AutoSize = true;
            this.checkBoxThu.Location = new System.Drawing.Point(317, 126);
            this.checkBoxThu.Name = "checkBoxThu";
            this.checkBoxThu.Size = new System.Drawing.Size(55, 21);
            this.checkBoxThu.TabIndex = 38;
            this.checkBoxThu.Text = "Thu";
            this.checkBoxThu.UseVisualStyleBackColor = true;
            // 
            // checkBoxWed
            // 
            this.checkBoxWed.AutoSize = true;
            this.checkBoxWed.Location = new System.Drawing.Point(252, 126);
            this.checkBoxWed.Name = "checkBoxWed";
            this.checkBoxWed.Size = new System.Drawing.Size(59, 21);
            this.checkBoxWed.TabIndex = 37;
            this.checkBoxWed.Text = "Wed";
            this.checkBoxWed.UseVisualStyleBackColor = true;
            // 
            // checkBoxTue
            // 
            this.checkBoxTue.AutoSize = true;
            this.checkBoxTue.Location = new System.Drawing.Point(191, 126);
            this.checkBoxTue.Name = "checkBoxTue";
            this.checkBoxTue.Size = new System.Drawing.Size(55, 21);
            this.checkBoxTue.TabIndex = 36;
            this.checkBoxTue.Text = "Tue";
            this.checkBoxTue.UseVisualStyleBackColor = true;
            // 
            // checkBoxMon
            // 
            this.checkBoxMon.AutoSize = true;
            this.checkBoxMon.Location = new System.Drawing.Point(128, 126);
            this.checkBoxMon.Name = "checkBoxMon";
            this.checkBoxMon.Size = new System.Drawing.Size(57, 21);
            this.checkBoxMon.TabIndex = 35;
            this.checkBoxMon.Text = "Mon";
            this.checkBoxMon.UseVisualStyleBackColor = true;
            // 
            // checkBoxSun
            // 
            this.checkBoxSun.AutoSize = true;
            this.checkBoxSun.Location = new System.Drawing.Point(67, 126);
            this.checkBoxSun.Name = "checkBoxSun";
            this.checkBoxSun.Size = new System.Drawing.Size(55, 21);
            this.checkBoxSun.TabIndex = 34;
            this.checkBoxSun.Text = "Sun";
            this.checkBoxSun.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllweek
            // 
            this.checkBoxAllweek.AutoSize = true;
            this.checkBoxAllweek.Location = new System.Drawing.Point(67, 99);
            this.checkBoxAllweek.Name = "checkBoxAllweek";
            this.checkBoxAllweek.Size = new System.Drawing.Size(81, 21);
            this.checkBoxAllweek.TabIndex = 33;
            this.checkBoxAllweek.Text = "All week";
            this.checkBoxAllweek.UseVisualStyleBackColor = true;
            this.checkBoxAllweek.CheckedChanged += new System.EventHandler(this.checkBoxAllweek_CheckedChanged);
            // 
            // labelDays
            // 
            this.labelDays.AutoSize = true;
            this.labelDays.Location = new System.Drawing.Point(12, 99);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new System.Drawing.Size(44, 17);
            this.labelDays.TabIndex = 32;
            this.labelDays.Text = "Days:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "hh:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(67, 60);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(107, 22);
            this.dateTimePicker1.TabIndex = 31;
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(12, 63);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(43, 17);
            this.labelTime.TabIndex = 30;
            this.labelTime.Text = "Time:";
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Checked = true;
            this.checkBoxEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnabled.Location = new System.Drawing.Point(416, 22);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(121, 21);
            this.checkBoxEnabled.TabIndex = 29;
            this.checkBoxEnabled.Text = "Alarm enabled";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(67, 21);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(321, 22);
            this.textBoxName.TabIndex = 28;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 24);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(49, 17);
            this.labelName.TabIndex = 27;
            this.labelName.Text = "Name:";
            // 
            // checkBoxWeather
            // 
            this.checkBoxWeather.AutoSize = true;
            this.checkBoxWeather.Checked = true;
            this.checkBoxWeather.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWeather.Location = new System.Drawing.Point(15, 264);
            this.checkBoxWeather.Name = "checkBoxWeather";
            this.checkBoxWeather.Size = new System.Drawing.Size(173, 21);
            this.checkBoxWeather.TabIndex = 48;
            this.checkBoxWeather.Text = "Show weather forecast";
            this.checkBoxWeather.UseVisualStyleBackColor = true;
            // 
            // checkBoxDefaultMedia
            // 
            this.checkBoxDefaultMedia.AutoSize = true;
            this.checkBoxDefaultMedia.Checked = true;
            this.checkBoxDefaultMedia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDefaultMedia.Location = new System.Drawing.Point(67, 167);
            this.checkBoxDefaultMedia.Name = "checkBoxDefaultMedia";
            this.checkBoxDefaultMedia.Size = new System.Drawing.Size(147, 21);
            this.checkBoxDefaultMedia.TabIndex = 49;
            this.checkBoxDefaultMedia.Text = "Play default sound";
            this.checkBoxDefaultMedia.UseVisualStyleBackColor = true;
            this.checkBoxDefaultMedia.CheckedChanged += new System.EventHandler(this.checkBoxDefaultMedia_CheckedChanged);
            // 
            // checkBoxLoop
            // 
            this.checkBoxLoop.AutoSize = true;
            this.checkBoxLoop.Checked = true;
            this.checkBoxLoop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLoop.Location = new System.Drawing.Point(67, 222);
            this.checkBoxLoop.Name = "checkBoxLoop";
            this.checkBoxLoop.Size = new System.Drawing.Size(104, 21);
            this.checkBoxLoop.TabIndex = 50;
            this.checkBoxLoop.Text = "Loop media";
            this.checkBoxLoop.UseVisualStyleBackColor = true;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelLocation.Location = new System.Drawing.Point(183, 268);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(162, 13);
            this.labelLocation.TabIndex = 51;
            this.labelLocation.Text = "(Set your location in the Settings)";
            // 
            // buttonPause
            // 
            this.buttonPause.Image = global::MyAlarmClock.Properties.Resources.pause;
            this.buttonPause.Location = new System.Drawing.Point(494, 192);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(40, 25);
            this.buttonPause.TabIndex = 45;
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Visible = false;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.Image = global::MyAlarmClock.Properties.Resources.play;
            this.buttonPlay.Location = new System.Drawing.Point(494, 192);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(40, 25);
            this.buttonPlay.TabIndex = 44;
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // EditAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 364);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.checkBoxLoop);
            this.Controls.Add(this.checkBoxDefaultMedia);
            this.Controls.Add(this.checkBoxWeather);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonPause);
            this.Controls.Add(this.buttonPlay);
            this.Controls.Add(this.buttonOpenFile);
            this.Controls.Add(this.textBoxMedia);
            this.Controls.Add(this.labelMedia);
            this.Controls.Add(this.checkBoxSat);
            this.Controls.Add(this.checkBoxFri);
            this.Controls.Add(this.checkBoxThu);
            this.Controls.Add(this.checkBoxWed);
            this.Controls.Add(this.checkBoxTue);
            this.Controls.Add(this.checkBoxMon);
            this.Controls.Add(this.checkBoxSun);
            this.Controls.Add(this.checkBoxAllweek);
            this.Controls.Add(this.labelDays);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.checkBoxEnabled);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "EditAlarm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Alarm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditAlarm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonPause;
        private Button buttonPlay;
        private Button buttonOpenFile;
        private TextBox textBoxMedia;
        private Label labelMedia;
        private OpenFileDialog openFileDialogMedia;
        private CheckBox checkBoxSat;
        private CheckBox checkBoxFri;
        private CheckBox checkBoxThu;
        private CheckBox checkBoxWed;
        private CheckBox checkBoxTue;
        private CheckBox checkBoxMon;
        private CheckBox checkBoxSun;
        private CheckBox checkBoxAllweek;
        private Label labelDays;
        private DateTimePicker dateTimePicker1;
        private Label labelTime;
        private CheckBox checkBoxEnabled;
        private TextBox textBoxName;
        private Label labelName;
        private CheckBox checkBoxWeather;
        private CheckBox checkBoxDefaultMedia;
        private CheckBox checkBoxLoop;
        private Label labelLocation;
    }
}
