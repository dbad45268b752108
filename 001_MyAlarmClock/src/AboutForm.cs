/*
 * Shows an About window with a logo, a title, a version line, info text loaded from resources and
 * a link. The constructor appends the version and replaces the link text with
 * Constants.WebsiteURL, which a click opens.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using MyAlarmClock.Properties;

namespace MyAlarmClock {
	public class AboutForm : Form {
		private System.ComponentModel.IContainer components = null;
		private PictureBox pictureBox1;
		private Label labelLogo;
		private Label labelVersion;
		private Label labelInfo;
		private LinkLabel linkLabelSite;
		 
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.labelLogo = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelInfo = new System.Windows.Forms.Label();
			this.linkLabelSite = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelLogo
			// 
			this.labelLogo.AutoSize = true;
			this.labelLogo.Font = new System.Drawing.Font("Arial Black", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.labelLogo.ForeColor = System.Drawing.Color.DarkRed;
			this.labelLogo.Location = new System.Drawing.Point(121, 31);
			this.labelLogo.Name = "labelLogo";
			this.labelLogo.Size = new System.Drawing.Size(237, 35);
			this.labelLogo.TabIndex = 1;
			this.labelLogo.Text = "Set Alarm Clock";
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.labelVersion.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.labelVersion.Location = new System.Drawing.Point(124, 68);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(51, 15);
			this.labelVersion.TabIndex = 2;
			this.labelVersion.Text = "Version ";
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(25, 120);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(422, 136);
			this.labelInfo.TabIndex = 3;
			this.labelInfo.Text = resources.GetString("labelInfo.Text");
			// 
			// linkLabelSite
			// 
			this.linkLabelSite.AutoSize = true;
			this.linkLabelSite.Location = new System.Drawing.Point(287, 188);
			this.linkLabelSite.Name = "linkLabelSite";
			this.linkLabelSite.Size = new System.Drawing.Size(162, 17);
			this.linkLabelSite.TabIndex = 4;
			this.linkLabelSite.TabStop = true;
			this.linkLabelSite.Text = "http://alarmclock.example/";
			this.linkLabelSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSite_LinkClicked);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::MyAlarmClock.Properties.Resources.logo;
			this.pictureBox1.Location = new System.Drawing.Point(28, 25);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(67, 67);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// AboutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(515, 279);
			this.Controls.Add(this.linkLabelSite);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelLogo);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.Text = "About";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public AboutForm() {
			InitializeComponent();

			Version myVersion = Assembly.GetCallingAssembly().GetName().Version;
			labelVersion.Text += String.Format(
				"{0}.{1}.{2}",
				myVersion.Major,
				myVersion.Minor,
				myVersion.Revision
			);

			linkLabelSite.Text = Constants.WebsiteURL;
		}

		private void linkLabelSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			Process.Start(Constants.WebsiteURL);
		}
	}
}
