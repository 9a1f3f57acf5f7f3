/*
 * Drives each detected Visual Studio version through its DTE automation object. It opens the
 * Toolbox and finds or creates the named tab, then clears all items after the first. It either
 * deletes the tab or adds every component as a .NET component item. During an install, InfoForm
 * shows the current version and component with a progress bar, refreshed through
 * Application.DoEvents because no message loop runs. Each DTE instance is quit after its version
 * is handled.
 */
using System;
using System.Collections;
using System.Web;
using System.Windows.Forms;
using System.Drawing.Design;
using EnvDTE;

namespace Stimulsoft.Install
{
	public class ToolBoxCreator
	{
		private ToolBox GetToolBox(DTE dte)
		{
			dte.ExecuteCommand("View.PropertiesWindow", "");
			Window window = dte.Windows.Item(Constants.vsWindowKindToolbox);
			return window.Object as ToolBox;
		}
		private ToolBoxTab FindTab(ToolBoxTabs tabs, string name)
		{
			if(tabs!=null)
			{
				// Toolbox tab collections are 1-based, so indexes run from 1 to Count. The name
				// comparison ignores case.
				for(int i=1;i<tabs.Count+1;i++)
				{
					ToolBoxTab tab = tabs.Item(i);
					if(tab.Name.ToUpper()==name.ToUpper())return tab;
				}
			}
			return null;
		}

		private void DeleteTabIfEmpty(ToolBoxTab tab)
		{
			if(tab!=null)
			{
				// The first item, which DeleteItems never removes, does not count as content, so a
				// tab holding only that item is deleted.
				if(tab.ToolBoxItems.Count<=1)
				{
					tab.Delete();
				}
			}
		}

		/// <summary>
		/// A failure is thrown on to the caller, after the environment instance is quit and the
		/// progress form is closed.
		/// </summary>
		public void UpdateTab(string tabName, ArrayList components, ToolboxTabAction action)
		{
			InfoForm infoForm = null;
			DTE dte = null;
			try
			{				
				if(VisualStudioHelper.IsExist)
				{
					// The form exists only for installs, and only install branches touch it.
					if((VisualStudioHelper.Versions.Count>0)&&(action==ToolboxTabAction.Install))
					{
						infoForm = new InfoForm();
						infoForm.Show();
					}

					foreach(string version in VisualStudioHelper.Versions)
					{
						if(action==ToolboxTabAction.Install)
						{
							if(version == "7")
								infoForm.labelInfo.Text = "Registration of components in VisualStudio.Net 2002 Toolbox:";
							else if(version == "7.1")
								infoForm.labelInfo.Text = "Registration of components in VisualStudio.Net 2003 Toolbox:";

							infoForm.labelComp.Text = "";
							infoForm.progressBar.Value = 0;
							// One bar step per component, so after the last add the bar is full.
							infoForm.progressBar.Maximum = components.Count;
							infoForm.Invalidate();
							// Pumps pending window messages so the form repaints.
							Application.DoEvents();
						}
						// Builds a versioned ProgID, e.g. "VisualStudio.DTE.7.1"; a null result
						// skips that version.
						dte = VisualStudioHelper.GetEnvDTEObject("VisualStudio.DTE." + version);
						if(dte!=null)
						{
							ToolBox toolBox = GetToolBox(dte);
							ToolBoxTab toolBoxTab = FindTab(toolBox.ToolBoxTabs,tabName);
							// Uninstalling from a version without the tab does nothing there
							// except quit the instance.
							if((toolBoxTab!=null)||(action!=ToolboxTabAction.Uninstall))
							{
								if(toolBoxTab==null)
								{
									if(action==ToolboxTabAction.Uninstall)
										continue;

									toolBoxTab=toolBox.ToolBoxTabs.Add(tabName);
								}
								toolBoxTab.Activate();
								// Clearing first keeps a reinstall from duplicating items.
								DeleteItems(toolBoxTab);

								if(action==ToolboxTabAction.Uninstall)
								{
									DeleteTabIfEmpty(toolBoxTab);
								}
								else
								{
									toolBoxTab.ToolBoxItems.Item(1).Select();
                            
									foreach(ComponentInfo info in components)
									{
										try
										{
											// Shows the short type name, e.g. "A.B.Grid" gives
											// "Grid"; a name with no dot is shown whole, since -1
											// + 1 is 0.
											infoForm.labelComp.Text = info.TypeFullName.Substring(info.TypeFullName.LastIndexOf(".") + 1);
											infoForm.labelComp.Invalidate();						
												
											// The bar advances before the add, so a failed add
											// still counts as a step.
											infoForm.progressBar.Value+=1;
											infoForm.progressBar.Invalidate();
											Application.DoEvents();

											string itemData = info.TypeFullName + ", " + info.AssemblyNameOrPath;
											toolBoxTab.ToolBoxItems.Add("", itemData, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
										}
										catch(Exception ex)
										{
											// A failing component is reported and the loop
											// continues with the next one.
											MessageBox.Show(ex.Message);
										}
									}
								}
							}

							dte.Quit();
							// Clearing the reference keeps the finally block from quitting this
							// instance a second time.
							dte = null;
						}
					}
				}
			}
			finally
			{
				if(dte!=null)
					dte.Quit();
				if(infoForm!=null)
				{
					infoForm.Close();
					infoForm.Dispose();
					infoForm=null;
				}
			}
		}

		private void DeleteItems(ToolBoxTab tab)
		{
			// Item 2 is deleted repeatedly because the remaining items shift down after each
			// deletion. For example, items 1–4 take three deletions and leave item 1.
			while(tab.ToolBoxItems.Count>1)
			{
				tab.ToolBoxItems.Item(2).Delete();
			}
		}
	}
}
