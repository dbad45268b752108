/*
 * Defines a borderless, topmost, screen-centred window with no control box or taskbar entry that
 * tells the user a location is being validated online; a bordered panel covering the whole client
 * area draws its outline.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MyAlarmClock {
	public class ValidatingPopup : Form {
		private System.ComponentModel.IContainer components = null;
		private Label labelValidating;
		private Label labelInternet;
		private Panel panel1;

		public ValidatingPopup() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.labelValidating = new System.Windows.Forms.Label();
			this.labelInternet = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// labelValidating
			// 
			this.labelValidating.AutoSize = true;
			this.labelValidating.Location = new System.Drawing.Point(73, 31);
			this.labelValidating.Name = "labelValidating";
			this.labelValidating.Size = new System.Drawing.Size(135, 17);
			this.labelValidating.TabIndex = 0;
			this.labelValidating.Text = "Validating location...";
			// 
			// labelInternet
			// 
			this.labelInternet.AutoSize = true;
			this.labelInternet.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.labelInternet.Location = new System.Drawing.Point(30, 48);
			this.labelInternet.Name = "labelInternet";
			this.labelInternet.Size = new System.Drawing.Size(220, 15);
			this.labelInternet.TabIndex = 1;
			this.labelInternet.Text = "(You must be connected to the internet)";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(280, 94);
			this.panel1.TabIndex = 2;
			// 
			// ValidatingPopup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(280, 94);
			this.ControlBox = false;
			this.Controls.Add(this.labelInternet);
			this.Controls.Add(this.labelValidating);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ValidatingPopup";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ValidatingPopup";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
