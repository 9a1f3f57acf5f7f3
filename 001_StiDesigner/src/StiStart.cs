/*
 * Starts the report designer program, optionally opening the file named by the first command-line
 * argument. The file's extension picks the load method: .mrt and .mrz go through Load, while .mdc
 * and .mdz go through LoadDocument and set QuickPreview. Data adapter options are then set, and
 * QuickPreview decides whether a preview window or the designer opens with the same report object.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Preview;
using Stimulsoft.Report.Units;

namespace StiDesigner
{
    /// <summary>
    /// Summary description for Start.
    /// </summary>
    public class StiStart
    {
        #region Methods
        [STAThread]
        static void Main(string[] args)
        {
            StiReport report = new StiReport();
            // QuickPreview stays false unless a .mdc or .mdz file was loaded; it is read only
            // after the options are set.
            bool QuickPreview = false;

            #region Launching Arguments
            // Any exception while reading the path or loading the file is swallowed, so an
            // unreadable file still leads to the designer with the empty report created above.
            try
            {
                if ((args != null) && (args.Length > 0))
                {
                    string filePath = args[0]; 

                    // Lowercasing with the invariant culture lets "Sales.MRT" match ".mrt" on any
                    // system locale; an extension with no case leaves the report empty.
                    string extension = Path.GetExtension(filePath).ToLower(CultureInfo.InvariantCulture);
                    switch (extension)
                    {
                        case ".mrt":
                            report.Load(filePath);
                            break;

                        case ".mrz":
                            report.Load(filePath);
                            break;

                        case ".mdc":
                            report.LoadDocument(filePath);
                            QuickPreview = true;
                            break;

                        case ".mdz":
                            report.LoadDocument(filePath);
                            QuickPreview = true;
                            break;
                    }
                }
            }
            catch
            {
            }
            #endregion

            #region Initialization
            StiOptions.Dictionary.DataAdapters.TryToLoadDB2Adapter = true;
            StiOptions.Dictionary.DataAdapters.TryToLoadFirebirdAdapter = true;
            StiOptions.Dictionary.DataAdapters.TryToLoadMySqlAdapter = true;
            StiOptions.Dictionary.DataAdapters.TryToLoadOracleClientAdapter = true;
            StiOptions.Dictionary.DataAdapters.TryToLoadPostgreSQLAdapter = true;
            StiOptions.Dictionary.DataAdapters.TryToLoadSqlCeAdapter = true;
            StiOptions.Dictionary.DataAdapters.TryToLoadVistaDBAdapter = true;
            #endregion

            #region Void Main
            if (QuickPreview)
            {
                StiOptions.Preview.Window.ForceShowInTaskbar = true;
                report.Show(true);
                // Returning here means a file opened for preview never opens the designer.
                return;
            }

            // Reached with no arguments, an unmatched extension, a failed load, or a loaded .mrt
            // or .mrz file.
            Stimulsoft.Report.Design.StiDesigner.RunInDesignMode = true;
            Stimulsoft.Report.Design.StiDesigner.ShowDesignerInTaskbar = true;

            report.Design();
            #endregion
        }
        #endregion
    }
}
