/*
 * Borderless, white, centered progress window with two labels and a thin step-1 progress bar. The
 * controls are public so the caller sets the texts and bar value directly, and the Paint handler
 * draws a 3D border since the form has no frame.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Stimulsoft.Install
{	
	public class InfoForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ProgressBar progressBar;
		public System.Windows.Forms.Label labelInfo;
		public System.Windows.Forms.Label labelComp;
		private System.ComponentModel.IContainer components;

		public InfoForm()
		{			
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelInfo = new System.Windows.Forms.Label();
			this.labelComp = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(11, 42);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(347, 10);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 0;
			// 
			// labelInfo
			// 
			this.labelInfo.Location = new System.Drawing.Point(8, 8);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(350, 16);
			this.labelInfo.TabIndex = 1;
			this.labelInfo.Text = "label1";
			// 
			// labelComp
			// 
			this.labelComp.Location = new System.Drawing.Point(12, 24);
			this.labelComp.Name = "labelComp";
			this.labelComp.Size = new System.Drawing.Size(346, 15);
			this.labelComp.TabIndex = 3;
			// 
			// InfoForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(370, 59);
			this.Controls.Add(this.labelComp);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "InfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "InfoForm";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.InfoForm_Paint);
			this.ResumeLayout(false);

		}

		private void InfoForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ControlPaint.DrawBorder3D(e.Graphics,this.ClientRectangle);
		}
	}
}
