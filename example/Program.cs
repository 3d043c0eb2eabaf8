// The host's part: build a small document in the Revit stand-in, export its 3D view into the
// folder given as the argument, and print what the package holds.
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using IDbManager = ExtractorToolkitInterop.IDbManager;
using View3DInformation = ExtractorToolkitInterop.View3DInformation;
using RVT2LMV;

class Program
{
    // A property database of the caller's: it knows the elements it was given.
    class DbManager : IDbManager
    {
        /// <summary>
        /// Ids are numbered from 1 in the order elements are added, so the wall gets 1 and the
        /// window 2. Adding a unique id a second time overwrites its entry with Count + 1.
        /// Re-adding the wall after both would give it 3, not 1.
        /// </summary>
        private readonly Dictionary<string, long> m_ids = new Dictionary<string, long>();
        public void Add(string uniqueId) { m_ids[uniqueId] = m_ids.Count + 1; }
        /// <summary>
        /// Both transaction calls do nothing here, because Add stores each id as soon as it is
        /// called.
        /// </summary>
        public void BeginTransaction() { }
        public void CommitTransaction() { }
        /// <summary>
        /// An id that was never added gives 0. The column gets 0, because Main registers only the
        /// wall and the window.
        /// </summary>
        public long FindEntityId(string uniqueId) => m_ids.TryGetValue(uniqueId, out long id) ? id : 0;
        public void AddViewableToElement(string viewUniqueId, string elementUniqueId) { }
    }

    /// <summary>
    /// Builds an axis-aligned box from six quad faces. Each face is a mesh of two triangles with
    /// one outward normal and UVs on the unit square, and all six faces share the one material id.
    /// </summary>
    static Solid Box(XYZ min, XYZ max, ElementId materialId)
    {
        Solid solid = new Solid();
        for (int dim = 0; dim < 3; dim++)
        {
            for (int side = 0; side < 2; side++)
            {
                List<XYZ> points = new List<XYZ>();
                for (int i = 0; i < 4; i++)
                {
                    double[] p = { min.X, min.Y, min.Z };
                    // For dim 0 and side 0, the four corners come out as (minX,minY,minZ),
                    // (minX,maxY,minZ), (minX,maxY,maxZ) and (minX,minY,maxZ). They form a loop
                    // round the face, so facets (0,1,2) and (0,2,3) split it along one diagonal.
                    p[dim] = side == 0 ? min[dim] : max[dim];
                    p[(dim + 1) % 3] = (i == 1 || i == 2) ? max[(dim + 1) % 3] : min[(dim + 1) % 3];
                    p[(dim + 2) % 3] = i >= 2 ? max[(dim + 2) % 3] : min[(dim + 2) % 3];
                    points.Add(new XYZ(p[0], p[1], p[2]));
                }
                double[] n = { 0, 0, 0 };
                // The normal points out of the box: -1 on the min side and +1 on the max side of
                // axis dim. For example, dim 0 and side 0 give (-1,0,0).
                n[dim] = side == 0 ? -1 : 1;
                Mesh mesh = new Mesh(points, new[] { new PolymeshFacet(0, 1, 2), new PolymeshFacet(0, 2, 3) },
                    new[] { new XYZ(n[0], n[1], n[2]) }, DistributionOfNormals.OnePerFace,
                    new[] { new UV(0, 0), new UV(1, 0), new UV(1, 1), new UV(0, 1) });
                solid.Faces.Append(new Face(mesh, materialId));
            }
        }
        return solid;
    }

    static void Main(string[] args)
    {
        // With no argument, the package goes into a fixed folder under the system temp path, so
        // later runs write to the same place.
        string packagePath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "rvt2lmv-example");

        Document doc = new Document("/models/example.rvt");
        Material concrete = doc.Add(new Material("Concrete", new Color(190, 190, 180), 0));
        Material glass = doc.Add(new Material("Glass", new Color(120, 180, 220), 60));
        Element wall = doc.Add(new Element("Wall"));
        wall.Geometry.Add(Box(new XYZ(0, 0, 0), new XYZ(10, 1, 3), concrete.Id));
        Element window = doc.Add(new Element("Window"));
        window.Geometry.Add(Box(new XYZ(4, 0.4, 1), new XYZ(6, 0.6, 2), glass.Id));
        Element column = doc.Add(new Element("Column"));
        // The column's faces use InvalidElementId, so no material of the document applies to them.
        column.Geometry.Add(Box(new XYZ(12, 0, 0), new XYZ(13, 1, 3), ElementId.InvalidElementId));
        View3D view = doc.Add(new View3D("{3D}"));

        DbManager dbManager = new DbManager();
        // Only the wall and the window are registered, so any lookup of the column's unique id
        // finds nothing.
        dbManager.Add(wall.UniqueId);
        dbManager.Add(window.UniqueId);

        RevitExportUtils.Export(doc, dbManager, view.Id, doc.PathName, packagePath,
            new View3DInformation(view.Name, true), 1 << 20, true);

        // Directory.GetFiles lists only the files directly in the package folder, not those in
        // subfolders.
        foreach (string file in Directory.GetFiles(packagePath))
            Console.WriteLine("{0} ({1} bytes)", Path.GetFileName(file), new FileInfo(file).Length);
        // ReadAllText throws if the export did not write this file into the package folder.
        Console.WriteLine(File.ReadAllText(Path.Combine(packagePath, "instancetree.json")));
        Console.WriteLine(File.ReadAllText(Path.Combine(packagePath, "metadata.json")));
    }
}
