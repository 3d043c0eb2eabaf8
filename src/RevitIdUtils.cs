using System;
using Autodesk.Revit.DB;

namespace RVT2LMV
{
  public static class RevitIdUtils
  {
    public static Int64 ElementIdToInt64(ElementId id)
    {
      return id.Value;
    }

    /// <summary>
    /// The unique id of an element across the host document and its links:
    /// an element in a linked document is identified with the link instance it is seen through.
    /// </summary>
    public static string GenerateGlobalUniqueId(RevitLinkInstance linkInstance, Element elem)
    {
      if (linkInstance == null)
        return elem.UniqueId;
      // The link instance's id comes first, so one linked element seen through two link instances
      // gets two distinct ids.
      return string.Format("{0}/{1}", linkInstance.UniqueId, elem.UniqueId);
    }
  }
}
