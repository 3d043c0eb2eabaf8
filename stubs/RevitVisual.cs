// Stand-in for the Revit API's appearance assets (Autodesk.Revit.DB.Visual), part of the host's API.
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Visual
{
    public static class UnifiedBitmap
    {
        public const string UnifiedbitmapBitmap = "unifiedbitmap_Bitmap";
    }

    public class AssetProperty
    {
        private readonly List<AssetProperty> m_connected = new List<AssetProperty>();

        /// <param name="value">A colour (double[4]), a number, a string or a boolean.</param>
        public AssetProperty(string name, object value) { Name = name; Value = value; }

        public string Name { get; }
        public object Value { get; }
        public int NumberOfConnectedProperties => m_connected.Count;
        public AssetProperty GetConnectedProperty(int index) => m_connected[index];
        public void AddConnectedAsset(Asset asset) { m_connected.Add(asset); }
    }

    public class Asset : AssetProperty
    {
        private readonly List<AssetProperty> m_properties = new List<AssetProperty>();
        public Asset(string name, params AssetProperty[] properties) : base(name, null) { m_properties.AddRange(properties); }
        public int Size => m_properties.Count;
        public AssetProperty this[int index] => m_properties[index];
    }
}
