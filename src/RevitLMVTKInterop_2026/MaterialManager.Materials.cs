using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using autodesk.platform.assets;

namespace RVT2LMV
{
  public partial class MaterialManager
  {
    public unsafe MaterialManager(autodesk.cloudplatform.package.Package* package, string rootDir)
    {
      m_package = package;
      m_rootDir = rootDir;
      m_materialKeys = new Dictionary<string, int>();
      m_pConnectedAssetCache = null;
    }

    #region Simple Material

    /// <summary>
    /// Add a simple material of the given color (ExtractorToolkitInterop.Color), once for each material element.
    /// </summary>
    public void AddSimpleMaterial(ElementId materialElement, System.ValueType colorValueType)
    {
      ExtractorToolkitInterop.Color color = (ExtractorToolkitInterop.Color)colorValueType;
      string key = materialElement.ToString();
      if (!m_materialKeys.TryGetValue(key, out m_currentIndex))
        m_currentIndex = WriteSimpleMaterial(key, color.R, color.G, color.B, 1.0f - color.A);
    }

    /// <summary>
    /// Add the simple material of a material node: the element's override color if the view has one, else the material's color.
    /// </summary>
    public void AddSimpleMaterial(Document doc, ElementId curElemId, ElementId matId, MaterialNode node)
    {
      ColorSettings colorSettings;
      if (m_vgOverridesManager.TryGetOverrideColor(doc, curElemId, out colorSettings))
      {
        bool hasColor = Module1.aik(colorSettings.GetColor());
        string vgKey = hasColor ? colorSettings.ToString() : string.Format("{0}_{1}", matId, colorSettings);
        if (!m_vgKey2MatIndex.TryGetValue(vgKey.GetHashCode(), out m_currentIndex))
        {
          Color color = hasColor ? colorSettings.GetColor() : node.Color;
          float transparency = Module1.ail(colorSettings.GetTransparency()) ? colorSettings.GetTransparency() / 100.0f : (float)node.Transparency;
          m_currentIndex = WriteSimpleMaterial(vgKey, color.Red / 255.0f, color.Green / 255.0f, color.Blue / 255.0f, transparency);
          m_vgKey2MatIndex[vgKey.GetHashCode()] = m_currentIndex;
        }
        return;
      }

      if (matId == ElementId.InvalidElementId)
      {
        m_currentIndex = m_indexForDefault3DMaterial;
        return;
      }

      string key = matId.ToString();
      if (!m_materialKeys.TryGetValue(key, out m_currentIndex))
        m_currentIndex = WriteSimpleMaterial(key, node.Color.Red / 255.0f, node.Color.Green / 255.0f, node.Color.Blue / 255.0f, (float)node.Transparency);
    }

    private unsafe int WriteSimpleMaterial(string key, float red, float green, float blue, float transparency)
    {
      Dictionary<string, object> properties = new Dictionary<string, object>();
      properties["color"] = new[] { red, green, blue };
      properties["transparency"] = transparency;
      int index = (int)m_package->AddMaterial(key, properties);
      m_materialKeys[key] = index;
      m_materialCount++;
      return index;
    }

    #endregion

    #region Advanced Material

    /// <summary>
    /// Add the material of an appearance asset, once for each asset.
    /// </summary>
    public void AddMaterial(ElementId matId, Autodesk.Revit.DB.Visual.Asset asset)
    {
      throw new NotImplementedException("Advanced materials");
    }

    private unsafe IAssetInstance* initAssetInstance(string assetName)
    {
      throw new NotImplementedException("Advanced materials");
    }

    private void releaseConnectedPropertyCache()
    {
    }

    #endregion
  }
}
