/*
 * Runs one export of a document view into a package. A RevitExporter is built from the package
 * path and database manager and receives the view, paths, view information, pack size and
 * simple-material flag. The using block disposes it whether Export returns or throws.
 */
using Autodesk.Revit.DB;
using ExtractorToolkitInterop;

namespace RVT2LMV
{
    public class RevitExportUtils
    {
        public static void Export(
            Document doc,
            IDbManager dbManager,
            ElementId viewId,
            string rvtInputPath,
            string packagePath,
            View3DInformation viewInformation,
            int packSize,
            bool isUseSimpleMaterials
            )
        {
            using (RevitExporter revitExporter =
                        new RevitExporter(packagePath, dbManager))
            {
                revitExporter.Export(
                            doc,
                            viewId,
                            rvtInputPath,
                            packagePath,
                            viewInformation,
                            packSize,
                            isUseSimpleMaterials
                );
            }
        }
    }
}
