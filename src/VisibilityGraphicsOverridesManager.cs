using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace RVT2LMV
{
    /// <summary>
    /// This class manages the overriden colors in view's visibility/graphics override setting.
    /// </summary>
    public partial class VisibilityGraphicsOverridesManager
    {
        /// <summary>
        /// Two-level map: element UniqueId to a color key, and color key (ColorSettings.ToString)
        /// to its settings, so equal colors share one entry.
        /// </summary>
        private readonly IDictionary<string, ColorSettings> m_colorSettingsMap;
        private readonly IDictionary<string, string> m_element2ColorSettings;
        private readonly Document m_dbDocument;
        private readonly View m_view;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view"></param>
        public VisibilityGraphicsOverridesManager(Document dbdoc, View view)
        {
            m_dbDocument = dbdoc;
            m_view = view;
            m_colorSettingsMap = new Dictionary<string, ColorSettings>();
            m_element2ColorSettings = new Dictionary<string, string>();
        }

        /// <summary>
        /// Setup all overriden colors or filters.
        /// </summary>
        public void Setup()
        {
            if (m_view.ViewTemplateId != ElementId.InvalidElementId)
            {
                View viewTemplate = m_dbDocument.GetElement(m_view.ViewTemplateId) as View;
                // Template overrides are read only when the template allows graphics overrides.
                if (viewTemplate != null && viewTemplate.AreGraphicsOverridesAllowed())
                {
                    // setup view template's overriden color/filter firstly.
                    InternalSetup(viewTemplate);
                }
            }

            // setup target view's overriden color/filter secondly, which will override existing one.
            InternalSetup(m_view);
        }

        /// <summary>
        /// Try to get the overriden color of the element.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <param name="id">The Element id.</param>
        /// <param name="colorSettings">The output color settings of the element. If not exists, a default color settings would be returned.</param>
        /// <returns>True if color information of colorSettings is valid, False otherwise.</returns>
        public bool TryGetOverrideColor(Document doc, ElementId id, out ColorSettings colorSettings)
        {
            // doc may be the host or a linked document; setup keyed elements from all of them by
            // UniqueId alone.
            Element element = doc.GetElement(id);
            if (element == null)
            {
                colorSettings = null;
                return false;
            }
            string uniqueId = element.UniqueId;
            element.Dispose();
            ColorSettings foundSetting = GetColorForElement(uniqueId);
            colorSettings = foundSetting;
            if (foundSetting != null)
            {
                return true;
            }
            colorSettings = new ColorSettings();
            return false;
        }

        private void InternalSetup(View view)
        {
            List<Document> linkedDocuments = RvtExtractorUtils.REUtils.Instance().GetLinkedDocuments(m_dbDocument);
            // GetLinkedDocuments builds a new list on each call, so adding the host here changes
            // no other list.
            linkedDocuments.Add(m_dbDocument);

            // firstly, build the setup for category override
            InternalSetupForCategoryOverride(view, linkedDocuments);

            // secondly, build the setup for filter override
            InternalSetupForFilterOverride(view, linkedDocuments);

            // Only the target view contributes per-element overrides, and they are merged after
            // category and filter colors.
            if (!view.IsTemplate)
            {
                // thirdly, build the setup for specific element override
                InternalSetupForElementsOverride(view);
            }
        }

        private void InternalSetupForElementsOverride(View view)
        {
            ColorSettings bestColorSettings = null;
            // Only host document elements are scanned here, unlike the category and filter passes,
            // which also cover linked documents.
            var collector = new FilteredElementCollector(m_dbDocument);
            var allElements = collector.WhereElementIsNotElementType();
            foreach (var id in allElements.ToElementIds())
            {
                var element = m_dbDocument.GetElement(id);
                if (element == null)
                {
                    continue;
                }
                var overrideSettings = view.GetElementOverrides(id);
                if (ColorSettings.ReadFromOverrideGraphicSettings(overrideSettings, out bestColorSettings))
                {
                    AddOrUpdateColorForElement(element.UniqueId, bestColorSettings);
                }
                else if (overrideSettings.IsSurfaceForegroundPatternVisible == false)
                {
                    // Because we don't support to export XRay material, we would extract the Xray color and transparency
                    // information to view's default XRay setting. If the transparency is not 0, that means the filter
                    // actually works here. We need to create a color settings with transparency info and never override
                    // the transparency with view's default XRay setting.
                    if ((bestColorSettings = GetColorForElement(element.UniqueId)) != null && bestColorSettings.GetTransparency() > 0)
                    {
                        // The element gets its own entry with this override's foreground color and
                        // the earlier transparency, replacing rather than merging the earlier
                        // settings.
                        ColorSettings elementXRayStyle = new ColorSettings(overrideSettings.SurfaceForegroundPatternColor, bestColorSettings.GetTransparency());
                        string colorKey = elementXRayStyle.ToString();
                        m_colorSettingsMap[colorKey] = elementXRayStyle;
                        m_element2ColorSettings[element.UniqueId] = colorKey;
                    }
                    else
                    {
                        // Otherwise any earlier color is dropped, so TryGetOverrideColor reports
                        // no override for the element.
                        m_element2ColorSettings.Remove(element.UniqueId);
                    }
                }
                element.Dispose();
            }
        }

        private void AddOrUpdateColorForElement(string elementUniqueId, ColorSettings color)
        {
            ColorSettings foundElementColor = GetColorForElement(elementUniqueId);
            if (foundElementColor != null)
            {
                if (foundElementColor == color)
                {
                    return;
                }
                // Merges into a copy, so stored settings that other elements share under the same
                // key stay unchanged.
                var newColor = new ColorSettings(foundElementColor.GetColor(), foundElementColor.GetTransparency());
                newColor.Merge(color);
                foundElementColor = newColor;
            }
            else
            {
                foundElementColor = new ColorSettings(color.GetColor(), color.GetTransparency());
            }
            // The key is recomputed from the merged result; an equal key overwrites the shared
            // entry with equivalent settings.
            string colorKey = foundElementColor.ToString();
            m_colorSettingsMap[colorKey] = foundElementColor;
            m_element2ColorSettings[elementUniqueId] = colorKey;
        }

        /// <summary>
        /// Null when the element has no key or its key has no stored settings.
        /// </summary>
        private ColorSettings GetColorForElement(string elementUniqueId)
        {
            ColorSettings ret = null;
            string colorKey = null;
            if (m_element2ColorSettings.TryGetValue(elementUniqueId, out colorKey))
            {
                if (m_colorSettingsMap.TryGetValue(colorKey, out ret))
                {
                    return ret;
                }
            }
            return null;
        }
    }
}
