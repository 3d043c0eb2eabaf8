// Stand-in for the Revit API's appearance assets (Autodesk.Revit.DB.Visual), part of the host's API.
namespace Autodesk.Revit.DB.Visual
{
    public class Asset
    {
        public Asset(string name) { Name = name; }
        public string Name { get; }
    }
}
