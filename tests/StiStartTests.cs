/*
 * Runs the program's entry point on its own STA thread, recording and closing every window it
 * opens, and checks which window appears for report files, document files and nothing loadable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class StiStartTests
{
	/// <summary>
	/// Runs StiDesigner.exe's entry point with args and closes each window it opens. Returns
	/// the windows' types, titles, and whether each was modal and in the taskbar.
	/// </summary>
	static List<string> Run(params string[] args)
	{
		// Forms already recorded, because Idle fires again before a queued Close runs; without
		// this check a window would be listed twice.
		List<Form> seen = new List<Form>();
		List<string> windows = new List<string>();
		Exception error = null;
		Thread thread = new Thread(() =>
		{
			EventHandler closeOpenForms = (sender, e) =>
			{
				foreach(Form form in Application.OpenForms)
				{
					if(seen.Contains(form))
						continue;
					seen.Add(form);
					windows.Add(form.GetType().Name + ": " + form.Text + (form.Modal ? ", modal" : "") + (form.ShowInTaskbar ? ", in taskbar" : ""));
					// Closing is queued rather than done here so Application.OpenForms is not
					// changed while it is enumerated; closing the modal window lets the entry
					// point return.
					form.BeginInvoke(new MethodInvoker(form.Close));
				}
			};
			Application.Idle += closeOpenForms;
			try
			{
				typeof(StiDesigner.StiStart).Assembly.EntryPoint.Invoke(null, new object[] { args });
			}
			catch(Exception ex)
			{
				error = ex;
			}
			Application.Idle -= closeOpenForms;
		});
		// Windows Forms needs a single-threaded apartment.
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		// A window nobody closes would block forever; the minute-long bound turns that into a
		// failure.
		Assert.True(thread.Join(60000), "the window was not closed");
		Assert.Null(error);
		return windows;
	}

	static string Write(string name)
	{
		string path = Path.Combine(Path.GetTempPath(), name);
		File.WriteAllText(path, "<Report/>");
		return path;
	}

	[Fact]
	public void AReportOpensTheDesignerOnIt()
	{
		foreach(string name in new[] { "report.mrt", "report.MRZ" })
			Assert.Equal(new[] { "StiDesigner: Report Designer - " + name + ", modal, in taskbar" }, Run(Write(name)));
	}

	[Fact]
	public void ADocumentOpensOnlyItsPreview()
	{
		foreach(string name in new[] { "document.mdc", "document.Mdz" })
			Assert.Equal(new[] { "PreviewWindow: Preview - " + name + ", modal, in taskbar" }, Run(Write(name)));
	}

	[Fact]
	public void NothingToLoadOpensTheDesignerOnAnEmptyReport()
	{
		string[] empty = { "StiDesigner: Report Designer - empty report, modal, in taskbar" };
		Assert.Equal(empty, Run());
		// A missing file and an unrecognized extension are both expected to leave the report
		// empty.
		Assert.Equal(empty, Run(Path.Combine(Path.GetTempPath(), "missing.mrt")));
		Assert.Equal(empty, Run(Write("notes.txt")));
	}
}
