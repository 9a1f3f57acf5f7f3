/*
 * Detects Visual Studio through the registry and the process list, and creates its DTE automation
 * objects from COM ProgIDs. The installed-version list is built on first access and cached in a
 * static field. Only the 7.1 key is probed, so the list holds zero or one entry, and IsExist is
 * true exactly when it has one.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using EnvDTE;
using Process = System.Diagnostics.Process;

namespace Stimulsoft.Install
{
	public class VsToolBoxItem
	{
		public string Assembly;
		public string Type;

		public VsToolBoxItem(string assembly, string type)
		{
			Assembly = assembly;
			Type = type;
		}
	}

	public class VsToolBoxTab
	{
		public string Name;
		public VsToolBoxItem[] Items;

		public VsToolBoxTab(string name, VsToolBoxItem[] items)
		{
			Name = name;
			Items = items;
		}
	}
	
	class VisualStudioHelper
	{
		static StringCollection versions = null;

		/// <summary>
		/// Scans every running process for the name "devenv", which ends the wait loop in Main.
		/// </summary>
		public static bool IsOpen
		{
			get
			{
				foreach(Process process in Process.GetProcesses())
				{
					if(process.ProcessName == "devenv")
						return true;
				}
				return false;
			}
		}

		public static DTE GetEnvDTEObject(string progId)
		{
			// Passing false makes an unregistered ProgID yield null instead of throwing.
			Type type = Type.GetTypeFromProgID(progId,false);
			if(type!=null)
			{
				return Activator.CreateInstance(type) as DTE;
			}
			return null;
		}		

		private static StringCollection GetVersions()
		{
			StringCollection sc = new StringCollection();
			
			if(IsRegKeyExists(@"SOFTWARE\Microsoft\VisualStudio\7.1"))
				sc.Add("7.1");

			return sc;
		}

		/// <summary>
		/// Probes HKEY_LOCAL_MACHINE. Any exception while opening, such as denied access, counts as
		/// the key being absent.
		/// </summary>
		private static bool IsRegKeyExists(string key)
		{
			try
			{
				using(RegistryKey regkey = Registry.LocalMachine.OpenSubKey(key))
				{
					return (regkey != null);
				}
			}
			catch
			{
				return false;
			}
		}

		public static bool IsExist
		{
			get
			{
				return (Versions.Count > 0);
			}
		}

		public static StringCollection Versions
		{
			get
			{
				if(versions == null)
					versions = GetVersions();
				return versions; 
			}
		}
	}
}
