using Autodesk.Revit.DB;
using ExtractorToolkitInterop;

namespace RVT2LMV
{
  public partial class TriMesh
  {
    /// <summary>
    /// Append the points, UVs, normals and facets of a polymesh, with a normal for each vertex.
    /// Normals given per facet make each facet's vertices its own.
    /// </summary>
    void AddMeshInformation(TriMeshNode node)
    {
      // Per-facet normals: each facet gets three fresh vertices carrying that facet's normal, so n
      // facets append 3n vertices.
      if (node.distributionOfNormals == DistributionOfNormals.OnEachFacet)
      {
        for (int f = 0; f < node.facets.Count; f++)
        {
          int first = vertices.Count;
          PolymeshFacet facet = node.facets[f];
          foreach (int point in new[] { facet.V1, facet.V2, facet.V3 })
            AddVertex(node, point, f);
          facets.Add(new Int3(first, first + 1, first + 2));
        }
        return;
      }

      // Shared vertices: facet indices are shifted past the vertices appended by earlier nodes,
      // e.g. offset 10 turns facet (0,1,2) into (10,11,12).
      int offset = vertices.Count;
      for (int i = 0; i < node.points.Count; i++)
        AddVertex(node, i, node.distributionOfNormals == DistributionOfNormals.AtEachPoint ? i : 0);
      foreach (PolymeshFacet facet in node.facets)
        facets.Add(new Int3(offset + facet.V1, offset + facet.V2, offset + facet.V3));
    }

    void AddVertex(TriMeshNode node, int point, int normal)
    {
      vertices.Add(Converter.ConvertOrZero(node.points[point]));
      normals.Add(Converter.ConvertOrZero(() => node.normals[normal]));
      // A point with no UV entry passes null to the converter.
      uvs.Add(Converter.ConvertOrZero(point < node.uvs.Count ? node.uvs[point] : null));
    }
  }
}
