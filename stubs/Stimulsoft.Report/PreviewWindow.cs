// Stand-in for the report library's preview: a plain window that names the document it shows.
// Nothing is rendered in it.
using System.Windows.Forms;

namespace Stimulsoft.Report.Preview
{
	public class PreviewWindow : Form
	{
		public PreviewWindow(StiReport report)
		{
			this.Text = "Preview - " + report.FileName;
			this.ShowInTaskbar = StiOptions.Preview.Window.ForceShowInTaskbar;
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.Controls.Add(new Label() { Text = report.Description, Dock = DockStyle.Fill });
		}
	}
}
