/*
 * A lazily created single instance that collects the documents of a document's link instances,
 * giving each document once.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace RVT2LMV.RvtExtractorUtils
{
    public class REUtils
    {
        private static REUtils m_instance;

        public static REUtils Instance()
        {
            // The instance is created on the first call and reused afterwards.
            if (m_instance == null)
                m_instance = new REUtils();
            return m_instance;
        }

        /// <summary>
        /// Get the documents of the link instances in the document.
        /// </summary>
        public List<Document> GetLinkedDocuments(Document doc)
        {
            List<Document> linkedDocuments = new List<Document>();
            using (FilteredElementCollector collector = new FilteredElementCollector(doc))
            {
                foreach (Element element in collector.OfClass(typeof(RevitLinkInstance)))
                {
                    Document linkedDocument = (element as RevitLinkInstance).GetLinkDocument();
                    // GetLinkDocument gives null for a link that is not loaded. Several instances
                    // of one linked file share a Document, so the Contains check lists it only
                    // once.
                    if (linkedDocument != null && !linkedDocuments.Contains(linkedDocument))
                        linkedDocuments.Add(linkedDocument);
                }
            }
            return linkedDocuments;
        }
    }
}
