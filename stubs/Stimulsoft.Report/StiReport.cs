// Stand-in for the report library's report object: it reads the file it is given and opens a
// plain designer or preview window on it. Nothing is designed, rendered or exported.
using System.IO;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Preview;

namespace Stimulsoft.Report
{
	/// <summary>
	/// A report or a saved document, known by the name of the file it was read from.
	/// </summary>
	public class StiReport
	{
		private string fileName = null;
		private long size = 0;

		/// <summary>
		/// The loaded file's name, or null while the report is empty.
		/// </summary>
		public string FileName
		{
			get
			{
				return fileName;
			}
		}

		/// <summary>
		/// Reads a report file. A missing or unreadable file throws and leaves the report as it was.
		/// </summary>
		public void Load(string path)
		{
			size = File.ReadAllBytes(path).Length;
			fileName = Path.GetFileName(path);
		}

		/// <summary>
		/// Reads a saved document the same way as a report.
		/// </summary>
		public void LoadDocument(string path)
		{
			Load(path);
		}

		/// <summary>
		/// What the plain windows show of the report.
		/// </summary>
		internal string Description
		{
			get
			{
				return fileName == null ? "The report is empty." : fileName + ", " + size + " bytes";
			}
		}

		/// <summary>
		/// Shows the designer on this report and returns when it is closed.
		/// </summary>
		public void Design()
		{
			using(StiDesigner designer = new StiDesigner(this))
				designer.ShowDialog();
		}

		/// <summary>
		/// Shows the preview of the loaded document, modal when dialog is true.
		/// </summary>
		public void Show(bool dialog)
		{
			PreviewWindow preview = new PreviewWindow(this);
			if(dialog)
			{
				preview.ShowDialog();
				preview.Dispose();
			}
			else
				preview.Show();
		}
	}
}
