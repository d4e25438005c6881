/*
 * Exports a page to Excel or PDF from its settings, returning the file as a stream.
 */
using System.IO;

namespace GrapeCity.Forguncy.Commands
{
    public interface IExportHelper
    {
        Stream ExportPageToExcel(ExportPageToExcelSetting setting);

        Stream ExportPageToPDF(ExportPageToPdfSetting setting);
    }
}
