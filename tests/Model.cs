/*
 * Builds small documents out of unit quads and faced solids, runs RevitExportUtils.Export into a
 * new temporary folder and parses the JSON files it writes so tests can assert on them. Quad
 * supplies meshes, Solid and Add wrap them into elements, and Box combines all three. Export hands
 * the folder to Package, which reads the tree, materials, metadata, cameras and every geometry
 * pack when it is built, then looks up nodes by name and fragments by their geometry id or
 * material index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Newtonsoft.Json.Linq;
using RVT2LMV;

// Builds documents in the Revit stand-in, exports them as the host does and reads the package back.
static class Model
{
    /// <summary>
    /// Two triangles, (0,1,2) and (0,2,3), cover the unit square whose corner is (x, y, z); the
    /// normal count matches the distribution: four per point, two per facet, otherwise one.
    /// </summary>
    public static Mesh Quad(double x, double y, double z, DistributionOfNormals distribution = DistributionOfNormals.OnePerFace)
    {
        XYZ[] points = { new XYZ(x, y, z), new XYZ(x + 1, y, z), new XYZ(x + 1, y + 1, z), new XYZ(x, y + 1, z) };
        // Each normal gets a different z length, so per-point normal 2 is (0,0,3) and the second
        // facet's is (0,0,2).
        XYZ[] normals = distribution == DistributionOfNormals.AtEachPoint ? points.Select((p, i) => new XYZ(0, 0, i + 1)).ToArray()
            : distribution == DistributionOfNormals.OnEachFacet ? new[] { new XYZ(0, 0, 1), new XYZ(0, 0, 2) } : new[] { new XYZ(0, 0, 1) };
        return new Mesh(points, new[] { new PolymeshFacet(0, 1, 2), new PolymeshFacet(0, 2, 3) }, normals, distribution,
            new[] { new UV(0, 0), new UV(1, 0), new UV(1, 1), new UV(0, 1) });
    }

    public static Solid Solid(params Face[] faces)
    {
        Solid solid = new Solid();
        foreach (Face face in faces)
            solid.Faces.Append(face);
        return solid;
    }

    /// <summary>
    /// The element joins the document before its geometry is attached, and the same instance is
    /// returned so calls can be chained.
    /// </summary>
    public static T Add<T>(Document doc, T element, params GeometryObject[] geometry) where T : Element
    {
        doc.Add(element);
        foreach (GeometryObject obj in geometry)
            element.Geometry.Add(obj);
        return element;
    }

    /// <summary>
    /// Two quads at z 0 and z 1 starting at x; a null material becomes InvalidElementId on both
    /// faces.
    /// </summary>
    public static Element Box(Document doc, string name, double x, ElementId materialId = null) =>
        Add(doc, new Element(name), Solid(new Face(Quad(x, 0, 0), materialId ?? ElementId.InvalidElementId), new Face(Quad(x, 0, 1), materialId ?? ElementId.InvalidElementId)));

    public static Package Export(Document doc, View3D view, int packSize = 1 << 20, bool isMasterView = true, ExtractorToolkitInterop.IDbManager dbManager = null, bool isUseSimpleMaterials = true)
    {
        // A new GUID per call keeps repeated exports in one test, such as a second export of the
        // same view, from reading each other's files.
        string folder = Path.Combine(Path.GetTempPath(), "rvt2lmv-tests", Guid.NewGuid().ToString());
        RevitExportUtils.Export(doc, dbManager, view.Id, doc.PathName, folder, new ExtractorToolkitInterop.View3DInformation(view.Name, isMasterView), packSize, isUseSimpleMaterials);
        return new Package(folder);
    }
}

class Package
{
    public Package(string folder)
    {
        Folder = folder;
        Tree = Read("instancetree.json");
        Materials = (JArray)Read("materials.json");
        Metadata = Read("metadata.json");
        Cameras = (JArray)Read("cameras.json");
        // Fragments from all packs are merged into one list in the order GetFiles returns the
        // files.
        Geometries = Directory.GetFiles(folder, "geometry_*.json").SelectMany(f => JArray.Parse(File.ReadAllText(f))).ToList();
    }

    public string Folder { get; }
    public JToken Tree { get; }
    public JArray Materials { get; }
    public JToken Metadata { get; }
    public JArray Cameras { get; }
    public List<JToken> Geometries { get; }

    /// <summary>
    /// Searches children at any depth; Single throws when the name is missing or appears twice.
    /// </summary>
    public JToken Node(string name) => Tree.SelectTokens("$..children[*]").Single(n => (string)n["name"] == name);
    public JToken Geometry(JToken fragment) => Geometries.Single(g => (int)g["id"] == (int)fragment["geometry"])["geometry"];
    public JToken Material(JToken fragment) => Materials[(int)fragment["material"]];
    public int PackCount => Directory.GetFiles(Folder, "geometry_*.json").Length;

    private JToken Read(string name) => JToken.Parse(File.ReadAllText(Path.Combine(Folder, name)));
}
