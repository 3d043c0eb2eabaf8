/*
 * Turns Revit materials into materials of the package and tracks the index of the material that
 * applies to the geometry being written in m_currentIndex, which RevitExporter reads when it
 * caches curves and meshes. Simple materials come from a colour and a transparency, and advanced
 * materials come from an appearance asset's properties. Both paths share the m_materialKeys cache,
 * so each key is written to the package only once. Asset instances that are created for connected
 * assets are recorded so that releaseConnectedPropertyCache can free them later.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using autodesk.platform.assets;

namespace RVT2LMV
{
  public partial class MaterialManager
  {
    /// <summary>
    /// The package pointer is borrowed: RevitExporter.Export disposes this manager before it
    /// destroys the package.
    /// </summary>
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
      // The unboxing cast throws if the boxed value is not an ExtractorToolkitInterop.Color.
      ExtractorToolkitInterop.Color color = (ExtractorToolkitInterop.Color)colorValueType;
      string key = materialElement.ToString();
      // On a miss, TryGetValue sets m_currentIndex to 0 before it is overwritten. The key is the
      // element id string, the same key the material-node overload uses. Transparency is 1 minus
      // alpha, so an alpha of 0.25 gives 0.75.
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
        // With a valid override colour, the key is the colour settings alone, so elements with the
        // same override share one material whatever their material is; without a valid colour, the
        // key also carries matId.
        bool hasColor = Module1.IsColorValid(colorSettings.GetColor());
        string vgKey = hasColor ? colorSettings.ToString() : string.Format("{0}_{1}", matId, colorSettings);
        // An override colour without an override transparency takes the node's transparency, which
        // goes into the key so that different transparencies don't share one material.
        if (hasColor && !Module1.HasTransparency(colorSettings.GetTransparency()))
          vgKey = string.Format("{0}_{1}", vgKey, node.Transparency);
        if (!m_vgKey2MatIndex.TryGetValue(vgKey.GetHashCode(), out m_currentIndex))
        {
          Color color = hasColor ? colorSettings.GetColor() : node.Color;
          // The override transparency is a percentage, so 40 gives 0.4.
          float transparency = Module1.HasTransparency(colorSettings.GetTransparency()) ? colorSettings.GetTransparency() / 100.0f : (float)node.Transparency;
          // Colour channels are bytes, so 128 becomes about 0.502.
          m_currentIndex = WriteSimpleMaterial(vgKey, color.Red / 255.0f, color.Green / 255.0f, color.Blue / 255.0f, transparency);
          m_vgKey2MatIndex[vgKey.GetHashCode()] = m_currentIndex;
        }
        // A view override wins over both the default material and the element's own material.
        return;
      }

      // Geometry with no material uses the default 3D material and writes nothing.
      if (matId == ElementId.InvalidElementId)
      {
        m_currentIndex = m_indexForDefault3DMaterial;
        return;
      }

      string key = matId.ToString();
      if (!m_materialKeys.TryGetValue(key, out m_currentIndex))
        m_currentIndex = WriteSimpleMaterial(key, node.Color.Red / 255.0f, node.Color.Green / 255.0f, node.Color.Blue / 255.0f, (float)node.Transparency);
    }

    /// <summary>
    /// Writes one material with "color" and "transparency" properties and records its package index
    /// under the key in m_materialKeys.
    /// </summary>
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
    /// The asset instances of the connected assets, released with the property cache.
    /// </summary>
    private List<IntPtr> m_connectedAssetInstances = new List<IntPtr>();

    /// <summary>
    /// Add the material of an appearance asset, once for each asset: the asset's properties and those of its connected assets.
    /// </summary>
    public unsafe void AddMaterial(ElementId matId, Autodesk.Revit.DB.Visual.Asset asset)
    {
      // Assets are keyed by name in the same cache as the simple materials, so an asset with an
      // already-seen name reuses the first material.
      if (m_materialKeys.TryGetValue(asset.Name, out m_currentIndex))
        return;

      Dictionary<string, object> properties = new Dictionary<string, object>();
      // The top-level asset gets no asset instance, so its own bitmap property is stored as a
      // plain value.
      AddAssetProperties(asset, null, string.Empty, properties);
      m_currentIndex = (int)m_package->AddMaterial(asset.Name, properties);
      m_materialKeys[asset.Name] = m_currentIndex;
      m_materialCount++;
    }

    /// <summary>
    /// Flattens an asset and its connected assets into one dictionary: a connected asset under
    /// property "a" that has property "b" is stored as "a/b".
    /// </summary>
    private unsafe void AddAssetProperties(Autodesk.Revit.DB.Visual.Asset asset, IAssetInstance* pAssetInstance, string prefix, IDictionary<string, object> properties)
    {
      for (int i = 0; i < asset.Size; i++)
      {
        Autodesk.Revit.DB.Visual.AssetProperty property = asset[i];
        string name = prefix + property.Name;
        // Only connected assets have an instance that can resolve bitmap paths.
        if (property.Name == Autodesk.Revit.DB.Visual.UnifiedBitmap.UnifiedbitmapBitmap && pAssetInstance != null)
        {
          // The texture, as the package holds it; one that can't be found is left out.
          string strUnresolved = (string)property.Value;
          string strResolved = pAssetInstance->ResolveFile(strUnresolved);
          // Both paths are passed by reference with m_rootDir, so the resolved path checked below
          // may differ from what ResolveFile returned.
          Module1.ResolveTexturePath(ref strUnresolved, ref strResolved, m_rootDir, true);
          if (System.IO.File.Exists(strResolved))
            properties[name] = m_package->AddAsset(strResolved);
          else
            Log.WarnFormat("Texture not found: {0}", property.Value);
        }
        else if (property.Value != null)
        {
          // Properties whose value is null are left out.
          properties[name] = property.Value;
        }

        for (int j = 0; j < property.NumberOfConnectedProperties; j++)
        {
          // Connected properties that are not assets are skipped.
          Autodesk.Revit.DB.Visual.Asset connectedAsset = property.GetConnectedProperty(j) as Autodesk.Revit.DB.Visual.Asset;
          if (connectedAsset != null)
            AddAssetProperties(connectedAsset, getConnectedAssetInstance(connectedAsset), name + "/", properties);
        }
      }
    }

    private unsafe IAssetInstance* initAssetInstance(string assetName)
    {
      // Each created instance is recorded so that releaseConnectedPropertyCache can free it.
      IAssetInstance* pAssetInstance = IAssetLibraryManager.Get()->CreateAssetInstance(assetName);
      m_connectedAssetInstances.Add((IntPtr)pAssetInstance);
      return pAssetInstance;
    }

    private unsafe void releaseConnectedPropertyCache()
    {
      foreach (IntPtr pAssetInstance in m_connectedAssetInstances)
        IAssetLibraryManager.Get()->ReleaseAssetInstance((IAssetInstance*)pAssetInstance);
      // Clearing the list keeps a second release from freeing the same instances again.
      m_connectedAssetInstances.Clear();
    }

    #endregion
  }
}
