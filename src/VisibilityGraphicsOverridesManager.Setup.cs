/*
 * Records override colours for elements of the given documents by unique id, first from the view's
 * category overrides and then from its filter overrides, through AddOrUpdateColorForElement. When
 * both apply to one element, the colour that is kept depends on the order of the calls and on that
 * method.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace RVT2LMV
{
    public partial class VisibilityGraphicsOverridesManager
    {
        private void InternalSetupForCategoryOverride(View view, List<Document> documents)
        {
            foreach (Document document in documents)
            {
                foreach (Element element in new FilteredElementCollector(document).WhereElementIsNotElementType())
                {
                    ColorSettings colorSettings;
                    // Element types and elements without a category are skipped. An element is
                    // recorded only when its category's override settings yield colour settings.
                    if (element.Category != null &&
                        ColorSettings.ReadFromOverrideGraphicSettings(view.GetCategoryOverrides(element.Category.Id), out colorSettings))
                    {
                        AddOrUpdateColorForElement(element.UniqueId, colorSettings);
                    }
                }
            }
        }

        private void InternalSetupForFilterOverride(View view, List<Document> documents)
        {
            foreach (ElementId filterId in view.GetFilters())
            {
                // The filter is looked up in m_dbDocument, not in the document being scanned.
                // Filters that are not ParameterFilterElement, or whose overrides yield no colour
                // settings, are skipped.
                ParameterFilterElement filter = m_dbDocument.GetElement(filterId) as ParameterFilterElement;
                ColorSettings colorSettings;
                if (filter == null || !ColorSettings.ReadFromOverrideGraphicSettings(view.GetFilterOverrides(filterId), out colorSettings))
                    continue;

                foreach (Document document in documents)
                {
                    foreach (Element element in new FilteredElementCollector(document).WhereElementIsNotElementType())
                    {
                        // Each filter scans every element of every document, so the cost grows
                        // with the number of filters times the number of elements.
                        if (filter.PassesFilter(element))
                            AddOrUpdateColorForElement(element.UniqueId, colorSettings);
                    }
                }
            }
        }
    }
}
