using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cybevel.Maps
{
    partial class MapGeneratorGUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.WebBrowser MapView;
		private System.Windows.Forms.PropertyGrid MapProperties;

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
			this.MapView = new System.Windows.Forms.WebBrowser();
			this.MapProperties = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// MapView
			// 
			this.MapView.AllowNavigation = false;
			this.MapView.AllowWebBrowserDrop = false;
			this.MapView.Location = new System.Drawing.Point(0, 0);
			this.MapView.MinimumSize = new System.Drawing.Size(20, 20);
			this.MapView.Name = "MapView";
			this.MapView.ScriptErrorsSuppressed = true;
			this.MapView.Size = new System.Drawing.Size(471, 399);
			this.MapView.TabIndex = 0;
			// 
			// MapProperties
			// 
			this.MapProperties.Location = new System.Drawing.Point(471, 0);
			this.MapProperties.Name = "MapProperties";
			this.MapProperties.Size = new System.Drawing.Size(130, 399);
			this.MapProperties.TabIndex = 1;
			this.MapProperties.SelectedObjectsChanged += new System.EventHandler(this.MapProperties_SelectedObjectsChanged);
			this.MapProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.MapProperties_PropertyValueChanged);
			// 
			// MapGeneratorGUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.MapView);
			this.Controls.Add(this.MapProperties);
			this.Name = "MapGeneratorGUI";
			this.Size = new System.Drawing.Size(601, 399);
			this.ResumeLayout(false);

        }

        #endregion
    }
}
