// Stand-in for the report library's designer: a plain window that names the report it was
// opened on. Nothing can be edited in it.
using System.Windows.Forms;

namespace Stimulsoft.Report.Design
{
	public class StiDesigner : Form
	{
		public static bool RunInDesignMode = false;

		/// <summary>
		/// True puts the designer window in the taskbar.
		/// </summary>
		public static bool ShowDesignerInTaskbar = false;

		public StiDesigner(StiReport report)
		{
			this.Text = "Report Designer - " + (report.FileName == null ? "empty report" : report.FileName);
			this.ShowInTaskbar = ShowDesignerInTaskbar;
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.Controls.Add(new Label() { Text = report.Description, Dock = DockStyle.Fill });
		}
	}
}
