/*
 * Collects per-element export geometry into a tree of InstanceGeometry nodes. Each node holds
 * TriMesh objects keyed by material index, curve point lists, an optional SpatialTriMesh
 * triangulated from a spatial element's solids, and child instances. A TriMesh keeps the raw
 * polymesh data and flattens it into vertex, normal, UV and facet lists when a getter is first
 * called; appending another node discards those lists. SymbolGeometry and SharedSymbolData group
 * per-symbol geometry by material index. InstanceCounter gives each new InstanceGeometry a runtime
 * id, starting from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ExtractorToolkitInterop;
using System.Runtime.InteropServices;

namespace RVT2LMV
{
  /// <summary>
  /// Holds the five values read from one PolymeshTopology; AddMeshInformation converts them later,
  /// when ReadMeshInformation runs.
  /// </summary>
  public class TriMeshNode
  {
    public IList<Autodesk.Revit.DB.XYZ> points;
    public IList<Autodesk.Revit.DB.PolymeshFacet> facets;
    public IList<Autodesk.Revit.DB.UV> uvs;
    public IList<Autodesk.Revit.DB.XYZ> normals;
    public DistributionOfNormals distributionOfNormals;

    public TriMeshNode(IList<Autodesk.Revit.DB.XYZ> points, IList<Autodesk.Revit.DB.PolymeshFacet> facets, IList<Autodesk.Revit.DB.UV> uvs, IList<Autodesk.Revit.DB.XYZ> normals, DistributionOfNormals distributionOfNormals)
    {
      this.points = points;
      this.facets = facets;
      this.uvs = uvs;
      this.normals = normals;
      this.distributionOfNormals = distributionOfNormals;
    }
  }

  /// <summary>
  /// The facets are index triples into vertices; AddSpatialElement fills both lists.
  /// </summary>
  public class SpatialTriMesh
  {
    public IList<XYZ> vertices;
    public IList<Int3> facets;

    public SpatialTriMesh()
    {
      vertices = new List<XYZ>();
      facets = new List<Int3>();
    }

    /// <summary>
    /// New lists replace the old ones rather than clearing them, so a list reference handed out
    /// earlier keeps its contents.
    /// </summary>
    public void DismissMeshInformation()
    {
      vertices = new List<XYZ>();
      facets = new List<Int3>();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsValid()
    {
      // A mesh is valid only with at least three vertices and one facet, and null lists count as
      // invalid; for example, 2 vertices with 1 facet gives false.
      return null != vertices && null != facets && 2 < vertices.Count && 0 < facets.Count;
    }
  }

  public partial class TriMesh
  {
    #region private data

    IList<Double3> vertices;
    IList<Double3> normals;
    IList<ExtractorToolkitInterop.UV> uvs;
    IList<Int3> facets;

    /// <summary>
    /// The nodes are the source data; the four lists above are a cache that holds only while
    /// meshInformationRead is true.
    /// </summary>
    List<TriMeshNode> triMeshNodes;
    bool meshInformationRead;

    #endregion private data

    public TriMesh()
    {
      vertices = new List<Double3>();
      normals = new List<Double3>();
      uvs = new List<ExtractorToolkitInterop.UV>();
      facets = new List<Int3>();
      triMeshNodes = new List<TriMeshNode>();
      meshInformationRead = false;
    }

    /// <summary>
    /// Check if this mesh is valid.
    /// </summary>
    /// <returns>Returns true if this mesh is valid, otherwise returns false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsValid()
    {
      // The mesh is valid as soon as any one node has a facet, and an empty node list gives false.
      foreach (TriMeshNode node in this.triMeshNodes)
      {
        if (0 < node.facets.Count)
          return true;
      }
      return false;
    }

    public void AppendMesh(Autodesk.Revit.DB.PolymeshTopology node)
    {
      triMeshNodes.Add(new TriMeshNode(node.GetPoints(), node.GetFacets(), node.GetUVs(), node.GetNormals(), node.DistributionOfNormals));
      // Appending drops the flattened cache, so the next getter rebuilds it from all nodes,
      // including this one.
      DismissMeshInformation();
    }

    public void DismissMeshInformation()
    {
      // Fresh lists are assigned, so lists that getters returned earlier are not changed by the
      // next rebuild.
      vertices = new List<Double3>();
      normals = new List<Double3>();
      uvs = new List<ExtractorToolkitInterop.UV>();
      facets = new List<Int3>();
      meshInformationRead = false;
    }

    public IList<Double3> GetVertices()
    {
      // Each getter builds the cache on first use; the list it returns is replaced after the next
      // AppendMesh.
      this.ReadMeshInformation();
      return vertices;
    }

    public IList<Double3> GetNormals()
    {
      this.ReadMeshInformation();
      return normals;
    }

    public IList<ExtractorToolkitInterop.UV> GetUvs()
    {
      this.ReadMeshInformation();
      return uvs;
    }

    public IList<Int3> GetFacets()
    {
      this.ReadMeshInformation();
      return facets;
    }

    void ReadMeshInformation()
    {
      if (!this.meshInformationRead)
      {
        // Nodes are flattened in the order they were appended, and the output lists follow that
        // order.
        foreach (TriMeshNode triMeshNode in this.triMeshNodes)
        {
          this.AddMeshInformation(triMeshNode);
        }
        this.meshInformationRead = true;
      }
    }
  }

  public class GeometryData
  {
    private string m_geoName;

    // attributes 
    private KeyValuePair<Float3, Float3> m_boundingbox; // min, max

    public GeometryData(string name, KeyValuePair<Float3, Float3> boundingbox)
    {
      m_geoName = name;
      m_boundingbox = boundingbox;
    }

    public string Name { get { return m_geoName; } }
    public KeyValuePair <Float3, Float3> BoundingBox { get { return m_boundingbox; } }

  }
  /// <summary>
  /// Groups GeometryData by material index under one symbol id.
  /// </summary>
  public class SharedSymbolData : IDisposable
  {
    #region private data

    // shared symbol name (as unique id)
    string m_symbolUniqueId;

    // key = material id (int), value = meshes List contains all attributes
    // The key of this dictionary is the material index.
    IDictionary<int, IList<GeometryData>> m_geoData;

    #endregion private data

    public SharedSymbolData(string symbolUniqueId)
    {
      m_symbolUniqueId = symbolUniqueId;
      m_geoData = new Dictionary<int, IList<GeometryData>>();
    }

    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        //Clean up managed resources
        if (m_geoData != null)
        {
          m_geoData.Clear();
          IDisposable disposableData = m_geoData as IDisposable;
          if (null != disposableData)
          {
            disposableData.Dispose();
          }
        }
      }

      System.GC.KeepAlive(this);
    }
    #endregion

    // Add mesh
    public void AddGeometryData(int materialId, GeometryData meshData)
    {
      // The first mesh for a material creates that material's list, and later meshes are added to
      // it; duplicates are kept.
      if (!m_geoData.ContainsKey(materialId))
      {
        m_geoData[materialId] = new List<GeometryData>();
      }
      IList<GeometryData> materialMeshes = m_geoData[materialId];
      materialMeshes.Add(meshData);

      System.GC.KeepAlive(this);
    }

    public IDictionary<int, IList<GeometryData>> GeoData { get { return m_geoData; } }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }

  /// <summary>
  /// Container holds the symbol shared geometry information. Only contains triangle mesh
  /// </summary>
  public class SymbolGeometry : IDisposable
  {
    #region private data
    readonly string _symbolUniqueId;
    /// <summary>
    /// Meshes are keyed by material index, while each curve entry holds point sequences for that
    /// index.
    /// </summary>
    IDictionary<uint, TriMesh> _geometry;
    System.Collections.Generic.IDictionary<uint, IList<IList<Autodesk.Revit.DB.XYZ>>> _curvesList;

    #endregion private data

    public SymbolGeometry(string symbolUniqueId)
    {
      _symbolUniqueId = symbolUniqueId;
      _geometry = new Dictionary<uint, TriMesh>();
      _curvesList = new Dictionary<uint, IList<IList<Autodesk.Revit.DB.XYZ>>>();
    }

    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        //Clean up managed resources
        if (_geometry != null)
        {
          _geometry.Clear();
          IDisposable disposableData = _geometry as IDisposable;
          if (null != disposableData)
          {
            disposableData.Dispose();
          }
        }

        if (_curvesList != null)
        {
          _curvesList.Clear();
          IDisposable disposableData = _curvesList as IDisposable;
          if (null != disposableData)
          {
            disposableData.Dispose();
          }
        }
      }

      System.GC.KeepAlive(this);
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    #endregion

    public IDictionary<uint, TriMesh> Geometry
    {
      get { return _geometry; }
      set { _geometry = value; }
    }
    public System.Collections.Generic.IDictionary<uint, IList<IList<Autodesk.Revit.DB.XYZ>>> CurvesList
    {
      get { return _curvesList; }
      set { _curvesList = value; }
    }

    /// <summary>
    /// Computed on every read from InvalidElementId, converted to Int64.
    /// </summary>
    public static Int64 InvalidSymbolId { get { return RevitIdUtils.ElementIdToInt64(Autodesk.Revit.DB.ElementId.InvalidElementId); } }
  }

  public class InstanceGeometry : System.IDisposable
  {
    #region private data

    // Instance runtime id
    uint m_instanceId;
    // Model element id
    Int64 m_elementId;
    // symobl id (containing geometry data)
    Int64 m_symbolId;
    // Model element unique revit id
    string m_uniqueId;
    // symbol unique revit id
    string m_symUniqueId;
    // transform maxtrix
    Autodesk.Revit.DB.Transform m_transform;
    // key = material index, value = triangle information
    IDictionary<uint, TriMesh> m_geometry;

    /// <summary>
    /// Each inner list is one point sequence, added through AddCurvePntsList and drawn as lines.
    /// </summary>
    IDictionary<uint, IList<IList<Autodesk.Revit.DB.XYZ>>> m_curvePntsList;
    // parent geometry
    InstanceGeometry m_parentGeometry;
    // sub instances
    IList<InstanceGeometry> m_subGeometries;

    SpatialTriMesh m_SpatialMesh;

    #endregion private data

    public InstanceGeometry(int elementId)
    {
      m_elementId = elementId;
      // The symbol id starts invalid until the SymbolId setter assigns one.
      m_symbolId = RevitIdUtils.ElementIdToInt64(Autodesk.Revit.DB.ElementId.InvalidElementId);
      m_transform = null;
      m_parentGeometry = null;

      // The shared counter gives consecutive ids, starting at 1, across all instances.
      m_instanceId = InstanceCounter.Instance().Up();

      m_geometry = new Dictionary<uint, TriMesh>();
      m_curvePntsList = new Dictionary<uint, IList<IList<Autodesk.Revit.DB.XYZ>>>();

      m_subGeometries = new List<InstanceGeometry>();
    }

    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        //Clean up managed resources
        if (m_geometry != null)
        {
          m_geometry.Clear();
          IDisposable disposableData = m_geometry as IDisposable;
          if (null != disposableData)
          {
            disposableData.Dispose();
          }
        }

        if (m_curvePntsList != null)
        {
          m_curvePntsList.Clear();
          IDisposable disposableData = m_curvePntsList as IDisposable;
          if (null != disposableData)
          {
            disposableData.Dispose();
          }
        }

        // Both ids are reset to the invalid value, so a disposed instance no longer points at its
        // element or symbol.
        m_symbolId = m_elementId = RevitIdUtils.ElementIdToInt64(Autodesk.Revit.DB.ElementId.InvalidElementId);

        if (null != m_transform)
          m_transform.Dispose();

        if (m_subGeometries != null)
        {
          m_subGeometries.Clear();
          IDisposable disposableData = m_subGeometries as IDisposable;
          if (null != disposableData)
          {
            disposableData.Dispose();
          }
        }

        // Clean spatialmesh
        IDisposable disposableMesh = m_SpatialMesh as IDisposable;
        if (null != disposableMesh)
        {
          disposableMesh.Dispose();
        }
        m_parentGeometry = null;
      }

      System.GC.KeepAlive(this);
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    #endregion

    public uint InstanceId { get { return m_instanceId; } }
    public Int64 ElementId { get { return m_elementId; } set { m_elementId = value; } }
    public Int64 SymbolId { get { return m_symbolId; } set { m_symbolId = value; } }
    public string UniqueId
    {
      get { return m_uniqueId; }
      set
      {
        // Hyphens are removed, so "ab-12-cd" is stored as "ab12cd"; a null value throws on
        // Replace.
        m_uniqueId = value.Replace("-", "");
        System.GC.KeepAlive(this);
      }
    }

    public string SymbolUniqueId
    {
      get { return m_symUniqueId; }
      set
      {
        m_symUniqueId = value.Replace("-", "");
        System.GC.KeepAlive(this);
      }
    }

    public Autodesk.Revit.DB.Transform Transform { get { return m_transform; } set { m_transform = value; } }
    public InstanceGeometry Parent { get { return m_parentGeometry; } set { m_parentGeometry = value; } }
    public int SubInstanceCount
    {
      get
      {
        int instanceCount = m_subGeometries.Count;
        System.GC.KeepAlive(this);
        return instanceCount;
      }
    }
    public IDictionary<uint, TriMesh> Geometry { get { return m_geometry; } set { m_geometry = value; } }
    public IDictionary<uint, IList<IList<Autodesk.Revit.DB.XYZ>>> CurvesList { get { return m_curvePntsList; } set { m_curvePntsList = value; } }
    public IList<InstanceGeometry> SubInstances { get { return m_subGeometries; } }
    public SpatialTriMesh SpatialMesh { get { return m_SpatialMesh; } }

    public void AppendMesh(int materialIndex, Autodesk.Revit.DB.PolymeshTopology node)
    {
      // The index is cast to uint, so -1 becomes 4294967295 and stays distinct from non-negative
      // indices.
      if (m_geometry.ContainsKey((uint)materialIndex))
      {
        m_geometry[(uint)materialIndex].AppendMesh(node);
      }
      else
      {
        TriMesh mesh = new TriMesh();
        mesh.AppendMesh(node);
        m_geometry.Add((uint)materialIndex, mesh);
      }
      System.GC.KeepAlive(this);
    }

    public void AddSubInstance(InstanceGeometry subInstance)
    {
      // The child's element id has to equal the current child count: the first child needs id 0,
      // the second id 1, and so on; any other id throws.
      if (subInstance.m_elementId != SubInstanceCount)
      {
        throw new ArgumentException("subInstance");
      }
      // The parent link is set before the child is added, so each child in the list points back at
      // this instance.
      subInstance.m_parentGeometry = this;
      m_subGeometries.Add(subInstance);
      System.GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsValid(InstanceGeometry instance)
    {
      // The result is true if this instance or any descendant is valid; the search stops at the
      // first valid child.
      bool childrenInstanceValid = false;
      foreach (InstanceGeometry subInstance in instance.m_subGeometries)
      {
        childrenInstanceValid = IsValid(subInstance);
        if (childrenInstanceValid)
          break;
      }
      return instance.IsValid() || childrenInstanceValid;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsValid()
    {
      // An instance with no meshes, no curves and no valid spatial mesh is invalid.
      if (m_geometry.Count < 1 && m_curvePntsList.Count < 1 && (null == m_SpatialMesh || !m_SpatialMesh.IsValid()))
      {
        System.GC.KeepAlive(this);
        return false;
      }
      foreach (var mesh in m_geometry.Values)
      {
        // One mesh without facets makes the whole instance invalid, even when it also has curves.
        if (!mesh.IsValid())
        {
          System.GC.KeepAlive(this);
          return false;
        }
      }
      System.GC.KeepAlive(this);
      return true;
    }

    /// <summary>
    /// Add a curve point list data, the list will be used to draw lines
    /// </summary>
    public void AddCurvePntsList(uint matId, IList<Autodesk.Revit.DB.XYZ> pntsList)
    {
      if (!m_curvePntsList.ContainsKey(matId))
        m_curvePntsList[matId] = new List<IList<Autodesk.Revit.DB.XYZ>>();
      m_curvePntsList[matId].Add(pntsList);

      System.GC.KeepAlive(this);
    }

    public void AddSpatialElement(Autodesk.Revit.DB.SpatialElement spatial, Autodesk.Revit.DB.View3D view)
    {
      if (null == spatial || null == view)
        return;
      // The geometry is read for the given view, including non-visible objects and with references
      // computed.
      Autodesk.Revit.DB.Options ops = new Autodesk.Revit.DB.Options();
      ops.ComputeReferences = true;
      ops.IncludeNonVisibleObjects = true;
      ops.View = view;

      GeometryElement geom = spatial.get_Geometry(ops);

      if (null != geom)
      {
        foreach (GeometryObject gobj in geom)
        {
          // Only Solid objects are triangulated, and any other geometry object is skipped.
          Solid solid = gobj as Solid;
          if (null == solid)
            continue;
          FaceArray faceArry = solid.Faces;
          if (null == faceArry)
            continue;
          // The spatial mesh is created on the first solid found, so SpatialMesh stays null when
          // the element has no solid.
          if (null == m_SpatialMesh)
            m_SpatialMesh = new SpatialTriMesh();
          int vertexCount;
          for (int i = 0; i < faceArry.Size; i++)
          {
            // The current vertex count is the offset that makes this face's indices continue after
            // earlier faces.
            vertexCount = this.m_SpatialMesh.vertices.Count;
            Autodesk.Revit.DB.Mesh mesh = faceArry[i].Triangulate();
            for (int j = 0; j < mesh.NumTriangles; j++)
            {
              Autodesk.Revit.DB.MeshTriangle triangle = mesh.get_Triangle(j);
              for (int k = 0; k < 3; k++)
              {
                // Each triangle adds three new vertices, and vertices are not shared between
                // triangles.
                m_SpatialMesh.vertices.Add(triangle.get_Vertex(k));
              }
              // With offset 6, triangle j = 1 gets facet (9, 10, 11), pointing at the three
              // vertices just added.
              m_SpatialMesh.facets.Add(new Int3(j * 3 + vertexCount, j * 3 + 1 + vertexCount, j * 3 + 2 + vertexCount));
            }
          }
        }
      }
      System.GC.KeepAlive(this);
    }
  }
}

/// <summary>
/// A single shared counter, created on the first Instance call.
/// </summary>
class InstanceCounter
{
  static InstanceCounter m_inst;
  uint m_count;

  public uint Up()
  {
    // Returns the current value and then increments it, so the first call gives 1 and the second
    // gives 2.
    return m_count++;
  }

  public static InstanceCounter Instance()
  {
    if (m_inst == null)
      m_inst = new InstanceCounter();
    return m_inst;
  }

  private InstanceCounter()
  {
    m_count = 1;
  }


}
