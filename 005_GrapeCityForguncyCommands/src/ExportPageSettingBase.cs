/*
 * Input for IExportHelper's page exports: the page name plus current list view rows and cell
 * values keyed by string, with Excel and PDF subclasses adding format options.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Commands
{
    public class ExportPageSettingBase
    {
        public string PageName { get; set; }

        /// <summary>
        /// Both dictionaries start empty, so callers can add entries without a null check.
        /// </summary>
        public Dictionary<string, object> ListViewCurrentRowInfos { get; set; } = new Dictionary<string, object>();

        public Dictionary<string, object> CellValueInfos { get; set; } = new Dictionary<string, object>();
    }

    public class ExportPageToExcelSetting : ExportPageSettingBase
    {
        public bool MultiSheetModel { get; set; }

        public bool ExportFormula { get; set; } = true;
    }

    public class ExportPageToPdfSetting : ExportPageSettingBase
    {
        public bool AutoFitRowHeight { get; set; }
    }
}
