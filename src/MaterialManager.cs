/*
 * Assigns material indices for export. Initialize registers a green point/line fallback and a grey
 * 3D fallback through AddSimpleMaterial, reading m_currentIndex after each call as that material's
 * index, and then sets up a visibility-graphics overrides manager. AddMaterial follows either the
 * simple-material path or the appearance-asset path, depending on m_isUsingSimpleMaterials.
 * Callers then read currentIndex to get the material for the current geometry. When a node has no
 * material, AddMaterial uses the grey default, so Initialize has to run before it. Dispose
 * releases the connected property cache, the native connected-asset cache and the overrides
 * manager.
 */
using System;
using System.Collections.Generic;
using Autodesk;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Visual;
using autodesk;
using autodesk.platform;
using autodesk.platform.assets;

namespace RVT2LMV
{
public partial class MaterialManager : IDisposable
  {
    #region static members

    private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(MaterialManager));

    #endregion

    #region IDisposable

    // release all allocated memory and link
    protected virtual unsafe void Dispose(bool disposing)
    {
      // Cleanup runs only when Dispose() calls this with true.
      if (disposing)
      {
        this.releaseConnectedPropertyCache();

        // The cache pointer is passed to the two module calls and then set to null, so a second
        // Dispose skips this block.
        if (null != m_pConnectedAssetCache)
        {
          std.ef* pUnorderedMap = (std.ef*)m_pConnectedAssetCache;
          Module1.aby(pUnorderedMap);
          Module1.delete(pUnorderedMap);
          m_pConnectedAssetCache = null;
        }

        // The overrides manager is disposed only if it implements IDisposable, but the field is
        // cleared in either case.
        if (m_vgOverridesManager is IDisposable)
          (m_vgOverridesManager as IDisposable).Dispose();
        m_vgOverridesManager = null;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    #endregion IDisposable

    #region Public Methods to export materials

    /// <summary>
    /// Initialise some helper methods available for use when exporting materials.
    /// </summary>
    /// <param name="dbdoc"></param>
    public void Initialize(Document dbdoc, View view)
    {
      //add a mesh to represent point
      ExtractorToolkitInterop.Color pointGeometryColor = new ExtractorToolkitInterop.Color(0.0f, 1.0f, 0.0f, 1.0f);
      {
        // The colour is passed boxed as a ValueType together with an element id, which is the
        // overload the call expects.
        System.ValueType colorValueType = pointGeometryColor;
        Autodesk.Revit.DB.ElementId materialElement = Autodesk.Revit.DB.ElementId.InvalidElementId;
        this.AddSimpleMaterial(materialElement, colorValueType);
        // The index that AddSimpleMaterial leaves in m_currentIndex becomes the fallback for lines
        // that have no material.
        m_indexForDefaultLineMaterial = this.m_currentIndex;
      }

      // add a default color
      ExtractorToolkitInterop.Color defaultColor3D = new ExtractorToolkitInterop.Color(0.4f, 0.4f, 0.4f, 1.0f);
      {
          System.ValueType colorValueType = defaultColor3D;
          // The grey default is keyed one above InvalidElementId, so its key differs from the line
          // default's key; with InvalidElementId as -1, this gives id 0.
          Autodesk.Revit.DB.ElementId materialElement = new Autodesk.Revit.DB.ElementId(RevitIdUtils.ElementIdToInt64(ElementId.InvalidElementId) + 1);
          this.AddSimpleMaterial(materialElement, colorValueType);
          m_indexForDefault3DMaterial = this.m_currentIndex;
      }

      VisibilityGraphicsOverridesManager vgOver = new VisibilityGraphicsOverridesManager(dbdoc, view);
      m_vgOverridesManager = vgOver;
      vgOver.Setup();

      // A fresh map is created on each Initialize, so mappings from an earlier call are dropped.
      m_vgKey2MatIndex = new Dictionary<int, int>();
    }

    /// <summary>
    /// Create & Add new material.
    /// </summary>
    /// <param name="doc">The document.</param>
    /// <param name="curElemId">The current element id.</param>
    /// <param name="node">The material node.</param>
    public void AddMaterial(Document doc, ElementId curElemId, MaterialNode node)
    {
      // The flag is read on every call, so setIsUsingSimpleMaterials must be called before the
      // nodes it should affect.
      if (m_isUsingSimpleMaterials)
      {
        AddSimpleMaterial(doc, curElemId, node.MaterialId, node);
      }
      else
      {
        Autodesk.Revit.DB.Visual.Asset appearanceAsset;

        if (node.MaterialId != Autodesk.Revit.DB.ElementId.InvalidElementId)
        {
          // An overridden appearance takes precedence over the material's own appearance asset.
          if (node.HasOverriddenAppearance)
          {
            appearanceAsset = node.GetAppearanceOverride();
          }
          else
          {
            appearanceAsset = node.GetAppearance();
          }
          AddMaterial(node.MaterialId, appearanceAsset);
        }
        else
        {
          // No material is added for an invalid id; currentIndex now returns the grey 3D default.
          this.m_currentIndex = m_indexForDefault3DMaterial;
        }
      }
    }

    public int currentIndex { get { return m_currentIndex; } }
    public int defaultIndexForLineWithoutMaterial { get { return m_indexForDefaultLineMaterial; } }
    public int defaultColorIndexFor3D { get { return m_indexForDefault3DMaterial; } }

    #endregion Public Methods to export materials

    #region Private Members

  #region Advanced Material

  private unsafe std.ef* m_pConnectedAssetCache;
  private unsafe IAssetInstance* getConnectedAssetInstance(Autodesk.Revit.DB.Visual.Asset asset)
  {
    // The connected instance is looked up by the asset's name only, and no other asset data is
    // used here.
    IAssetInstance* pConnectedAssetinstance = initAssetInstance(asset.Name);

    return pConnectedAssetinstance;
  }
  #endregion

  #endregion Private Members

    #region Public Members
    unsafe autodesk.cloudplatform.package.Package* m_package;

    int m_currentIndex;

    Dictionary<string, int> m_materialKeys;
    public void Dump()
    {
      // Only the key map is cleared; m_materialCount and the stored indices are kept.
      m_materialKeys.Clear();
      return;
    }
    int m_materialCount;

    public void setIsUsingSimpleMaterials(bool flag)
    {
      m_isUsingSimpleMaterials = flag;
    }

    VisibilityGraphicsOverridesManager m_vgOverridesManager;
    IDictionary<int, int> m_vgKey2MatIndex;
    int m_indexForDefaultLineMaterial;
    int m_indexForDefault3DMaterial;
    private bool m_isUsingSimpleMaterials;
    string m_rootDir;

    #endregion Public Members

  }
}
