/*
 * Command-line entry point for registering components in the Visual Studio Toolbox. With "html"
 * and a target as the only two arguments, it starts that target through the shell and ignores
 * failures. With three or more arguments, it reads a tab name and an action, then treats the rest
 * as assembly file names. Before changing anything it asks the user to close any running Visual
 * Studio. For an install it collects qualifying public types from each assembly and hands the list
 * to ToolBoxCreator. For an uninstall it passes no list. Any exception ends the run with its
 * message shown.
 */
using System;
using System.IO;
using System.Runtime;
using System.Collections;
using Microsoft.Win32;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using System.Web;
using System.Windows.Forms;


namespace Stimulsoft.Install
{
	public enum ToolboxTabAction 
	{ 
		Install, 
		Uninstall 
	}

	public class ComponentInfo
	{
		private string typeFullName;
		private string assemblyNameOrPath;

		public string TypeFullName
		{
			get
			{
				return typeFullName;
			}
		}

		public string AssemblyNameOrPath
		{
			get
			{
				return assemblyNameOrPath;
			}
		}

		public ComponentInfo(string typeFullName, string assemblyNameOrPath)
		{
			this.typeFullName = typeFullName;
			this.assemblyNameOrPath = assemblyNameOrPath;
		}
	}
	
	public class Start
	{
       	/// <summary>
       	/// Walks the base-class chain of exType and reports whether typeForFinding appears on it,
       	/// stopping before Object, so asking for Object itself always gives false. Example: a Timer
       	/// type checked against Component matches one step up.
       	/// </summary>
       	public static bool FindType(Type exType, Type typeForFinding)
        {
			while(exType != typeof(System.Object))
			{
				if(exType == typeForFinding)
					return true;
				else if(exType.BaseType == null)
					return false;

				exType = exType.BaseType;
			}
			return false;
		}
		
		[STAThread]
		private static void Main(string[] args)
		{
			if(args.Length == 2 && args[0].ToLower() == "html")
			{
				try
				{
					Process.Start(args[1]);
				}
				catch
				{
				}
			}
			if(args.Length >= 3)
			{
                string tabName = args[0];
                string action = args[1];
				ToolboxTabAction tbAction = ToolboxTabAction.Install;
				
				if(action.ToLower() == "uninstall") 
					tbAction = ToolboxTabAction.Uninstall;

				// Repeats while a devenv process exists and the user keeps pressing OK,
				// re-checking after each press. Cancel stops asking, and the install proceeds
				// anyway.
				for(DialogResult answer = DialogResult.OK; (VisualStudioHelper.IsOpen) && (answer == DialogResult.OK); 
					answer = MessageBox.Show("Setup has found that MS Visual Studio .Net is running.\n" +
					"Please close it and click the OK (recommended) button to continue the installation process.\n" +
					"To skip this operation click Cancel.","Setup Wizard", MessageBoxButtons.OKCancel,
					MessageBoxIcon.Warning) )
				{
				}
				try
				{
					if(tbAction == ToolboxTabAction.Install)
					{
						ArrayList infos = new ArrayList();
						for(int i=2;i<args.Length;i++)
						{						
							// Assembly files are looked up in a bin folder that is a sibling of
							// the executable's folder, reached through "..".
							string assemblyPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\..\bin\" + args[i];
							Assembly assembly = Assembly.LoadFrom(assemblyPath);
							if(assembly!=null)
							{
								foreach(Type type in assembly.GetTypes())
								{
									// Only public, concrete types deriving from Component or from
									// a web Control are candidates.
									if(type.IsAbstract || !type.IsPublic || 
										(!FindType(type, typeof(Component)) && !FindType(type, typeof(System.Web.UI.Control))))
										continue;

                                    ToolboxItemAttribute[] toolboxItemAttributes = type.GetCustomAttributes(
                                        typeof(ToolboxItemAttribute), true) as ToolboxItemAttribute[];

                                    // Skips types whose first ToolboxItem attribute is not the
                                    // default one, such as [ToolboxItem(false)] or a custom item
                                    // class. Attributes naming the web-control toolbox item class
                                    // are the exception and stay eligible.
                                    if(toolboxItemAttributes != null && toolboxItemAttributes.Length > 0 
                                        && !toolboxItemAttributes[0].IsDefaultAttribute()
                                        && toolboxItemAttributes[0].ToolboxItemType != typeof(System.Web.UI.Design.WebControlToolboxItem))
										continue;       
 									
									// Stores the type's full name and the assembly display name,
									// which UpdateTab later joins into an assembly-qualified name.
									infos.Add(new ComponentInfo(type.ToString(), assembly.FullName));
								}
							}
						}
                        ToolBoxCreator tbc = new ToolBoxCreator();
                        tbc.UpdateTab(tabName, infos , tbAction);
                    }
					else
					{
                        ToolBoxCreator tbc = new ToolBoxCreator();
                        // Uninstall passes no component list, because UpdateTab reads the list
                        // only when installing.
                        tbc.UpdateTab(tabName, null , tbAction);
                    }
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
				}				
			}
		}
	}
}
