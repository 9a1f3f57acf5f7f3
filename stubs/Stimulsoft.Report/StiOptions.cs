// Stand-in for the report library's global options: only the flags that StiDesigner.exe sets.
// It loads no data adapters, so the adapter flags are only kept.
namespace Stimulsoft.Report
{
	public class StiOptions
	{
		public class Dictionary
		{
			public class DataAdapters
			{
				public static bool TryToLoadDB2Adapter = false;
				public static bool TryToLoadFirebirdAdapter = false;
				public static bool TryToLoadMySqlAdapter = false;
				public static bool TryToLoadOracleClientAdapter = false;
				public static bool TryToLoadPostgreSQLAdapter = false;
				public static bool TryToLoadSqlCeAdapter = false;
				public static bool TryToLoadVistaDBAdapter = false;
			}
		}

		public class Preview
		{
			public class Window
			{
				/// <summary>
				/// True puts the preview window in the taskbar.
				/// </summary>
				public static bool ForceShowInTaskbar = false;
			}
		}
	}
}

namespace Stimulsoft.Report.Dialogs
{
	/// <summary>
	/// Only makes the namespace exist: the stand-in has no report dialogs.
	/// </summary>
	public class DialogsPlaceholder
	{
	}
}

namespace Stimulsoft.Report.Units
{
	/// <summary>
	/// Only makes the namespace exist: the stand-in has no units of measure.
	/// </summary>
	public class UnitsPlaceholder
	{
	}
}
