/*
 * Shows a fixed-size About dialog whose centred label carries the version string Form1 holds, and
 * closes it on OK or on Enter, since OK is also the accept button.
 */
using System;
using System.Windows.Forms;

namespace WinTrace
{
	/// <summary>
	/// About.
	/// </summary>
	public class About : Form
	{
		#region Declaration
		
		// ---> About window controls.
		private System.ComponentModel.IContainer components = null;
		private Label label_Version;
		private Button button_OK;
		
		#endregion
		
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public About()
		{
			// Must run first: it creates label_Version, which the next line would otherwise
			// dereference as null.
			InitializeComponent();

			// ---> The version read by Form1's constructor.
			label_Version.Text = Form1.version;
		}
		
		#endregion
		
		#region Events

		/// <summary>
		/// Button OK.
		/// </summary>
		void Button_OKClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
		#endregion
		
		
		#region About Form

		/// <summary>
		/// Disposes ressources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null here, as InitializeComponent never assigns it.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Version = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Version
			// 
			this.label_Version.Location = new System.Drawing.Point(12,15);
			this.label_Version.Name = "label_Version";
			this.label_Version.Size = new System.Drawing.Size(200,23);
			this.label_Version.TabIndex = 1;
			this.label_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(75,50);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75,23);
			this.button_OK.TabIndex = 0;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.Button_OKClick);
			// 
			// About
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(224,85);
			this.Controls.Add(this.label_Version);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
