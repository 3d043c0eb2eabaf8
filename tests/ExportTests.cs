/*
 * Exercises the Revit-to-viewer export from start to finish. Each test builds a small Document,
 * exports it through Model.Export with a 3D view, then reads back the written package as JSON
 * nodes, geometries, materials and metadata. One test drives TriMesh directly to check how each
 * distribution of normals becomes per-vertex normals and how appended meshes are indexed.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Newtonsoft.Json.Linq;
using RVT2LMV;
using Xunit;

public class ExportTests
{
    [Fact]
    public void ExportWritesTheElementsTheirMaterialsAndTheMetadata()
    {
        Document doc = new Document("/models/house.rvt");
        Material brick = doc.Add(new Material("Brick", new Color(200, 100, 50), 25));
        Element wall = Model.Box(doc, "Wall", 5, brick.Id);
        Model.Box(doc, "Wall 2", 7, brick.Id);
        Model.Box(doc, "Beam", 9);
        View3D view = doc.Add(new View3D("{3D}"));

        Package package = Model.Export(doc, view);

        JToken node = package.Node("Wall");
        // The package keeps the element's unique id with its hyphens removed.
        Assert.Equal(wall.UniqueId.Replace("-", ""), (string)node["uniqueId"]);
        JToken fragment = node["fragments"].Single();
        // Revit's 0 to 255 colour channels are written as fractions, so red 200 becomes 200/255,
        // and a transparency of 25 becomes 0.25.
        Assert.Equal(new[] { 200 / 255f, 100 / 255f, 50 / 255f }, package.Material(fragment)["properties"]["color"].Select(c => (float)c));
        Assert.Equal(0.25f, (float)package.Material(fragment)["properties"]["transparency"]);
        // 24 positions are the box's 8 points of 3 coordinates each.
        Assert.Equal(24, package.Geometry(fragment)["positions"].Count());
        // The beam has no material, so its fragment falls to the grey default of 0.4 per channel.
        Assert.Equal(new[] { 0.4f, 0.4f, 0.4f }, package.Material(package.Node("Beam")["fragments"][0])["properties"]["color"].Select(c => (float)c));
        // The two defaults, then brick once.
        Assert.Equal(3, package.Materials.Count);
        Assert.Equal("/models/house.rvt", (string)package.Metadata["source"]);
        Assert.Equal("foot", (string)package.Metadata["units"]);
        // The box at x = 5 sets the minimum and the beam at x = 9 gives the maximum of 10, so each
        // box is expected to span one unit from its x.
        Assert.Equal(new[] { 5f, 0f, 0f }, package.Metadata["boundingBox"]["min"].Select(c => (float)c));
        Assert.Equal(new[] { 10f, 1f, 1f }, package.Metadata["boundingBox"]["max"].Select(c => (float)c));
    }

    [Fact]
    public void NormalsAreGivenForEachVertex()
    {
        TriMesh perPoint = new TriMesh();
        // With a normal at each point, the four corners keep their own normals (Z of 1 to 4) and
        // are not duplicated.
        perPoint.AppendMesh(new PolymeshTopology(Model.Quad(0, 0, 0, DistributionOfNormals.AtEachPoint)));
        Assert.Equal(new[] { 1.0, 2, 3, 4 }, perPoint.GetNormals().Select(n => n.Z));
        Assert.Equal(4, perPoint.GetVertices().Count);

        TriMesh perFacet = new TriMesh();
        // With a normal on each facet, every facet gets three vertices of its own carrying that
        // facet's normal: 2 facets give 6 vertices, and the second facet starts at index 3.
        perFacet.AppendMesh(new PolymeshTopology(Model.Quad(0, 0, 0, DistributionOfNormals.OnEachFacet)));
        Assert.Equal(new[] { 1.0, 1, 1, 2, 2, 2 }, perFacet.GetNormals().Select(n => n.Z));
        Assert.Equal(new[] { 0, 3 }, perFacet.GetFacets().Select(f => f.A));
        Assert.Equal(1, perFacet.GetVertices()[2].X);

        TriMesh perFace = new TriMesh();
        // Two quads with one normal per face: the second mesh's indices are shifted by the 4
        // vertices already held, so its facets start at 4.
        perFace.AppendMesh(new PolymeshTopology(Model.Quad(0, 0, 0)));
        perFace.AppendMesh(new PolymeshTopology(Model.Quad(0, 0, 1)));
        Assert.Equal(Enumerable.Repeat(1.0, 8), perFace.GetNormals().Select(n => n.Z));
        Assert.Equal(new[] { 0, 0, 4, 4 }, perFace.GetFacets().Select(f => f.A));
    }

    [Fact]
    public void AGeometryPackIsBegunWhenTheOneBeingWrittenReachesPackSize()
    {
        Document doc = new Document("/models/a.rvt");
        Model.Box(doc, "A", 0);
        Model.Box(doc, "B", 2);
        Model.Box(doc, "C", 4);
        View3D view = doc.Add(new View3D("{3D}"));

        // A box is 8 points with normals and UVs and 4 facets: 8 * 8 + 12 values, 304 bytes.
        Assert.Equal(2, Model.Export(doc, view, 600).PackCount);
        // At 600, A and B already hold 608 bytes when C arrives, so C opens a second pack. At
        // 1000, the bytes never reach the limit before the last box is added, so one pack holds
        // all three.
        Assert.Equal(1, Model.Export(doc, view, 1000).PackCount);
        // Splitting into packs changes no geometry count: each box is still one geometry.
        Assert.Equal(3, Model.Export(doc, view, 600).Geometries.Count);
    }

    [Fact]
    public void AMeshOfMoreThan65535VerticesIsWrittenInParts()
    {
        Document doc = new Document("/models/a.rvt");
        // Point i has X = i, so a part's first position tells which source point it starts at; the
        // facets use consecutive triples of points.
        XYZ[] points = Enumerable.Range(0, 70002).Select(i => new XYZ(i, i % 3, 0)).ToArray();
        PolymeshFacet[] facets = Enumerable.Range(0, 23334).Select(i => new PolymeshFacet(3 * i, 3 * i + 1, 3 * i + 2)).ToArray();
        Model.Add(doc, new Element("Terrain"), Model.Solid(new Face(
            new Mesh(points, facets, new[] { new XYZ(0, 0, 1) }, DistributionOfNormals.OnePerFace, new UV[0]), ElementId.InvalidElementId)));
        View3D view = doc.Add(new View3D("{3D}"));

        Package package = Model.Export(doc, view);

        JToken[] parts = package.Node("Terrain")["fragments"].Select(package.Geometry).ToArray();
        // 65535 points make exactly 21845 whole facets, so the split falls on a facet boundary;
        // the other 1489 facets bring the remaining 4467 of the 70002 points.
        Assert.Equal(new[] { 65535 * 3, 4467 * 3 }, parts.Select(p => p["positions"].Count()));
        // The second part's indices are rebased to start from 0, and its first position is source
        // point 65535.
        Assert.Equal(new[] { 0, 1, 2 }, parts[1]["indices"].Take(3).Select(i => (int)i));
        Assert.Equal(65535f, (float)parts[1]["positions"][0]);
    }

    [Fact]
    public void AnElementWhoseGeometryFailsIsReportedAndTheExportGoesOn()
    {
        Document doc = new Document("/models/a.rvt");
        // The facet names points 1 and 2 of a one-point mesh and has no normal, so building this
        // element's geometry must fail.
        Element broken = Model.Add(doc, new Element("Broken"), Model.Solid(new Face(
            new Mesh(new[] { XYZ.Zero }, new[] { new PolymeshFacet(0, 1, 2) }, new XYZ[0], DistributionOfNormals.OnEachFacet, new UV[0]),
            ElementId.InvalidElementId)));
        Model.Box(doc, "Sound", 0);
        View3D view = doc.Add(new View3D("{3D}"));

        Package package = Model.Export(doc, view);

        // The failure ends up as a metadata message under the element's id instead of stopping the
        // export.
        Assert.Equal(broken.Id.ToString(), (string)package.Metadata["messages"].Single()["NodeId"]);
        Assert.NotNull(package.Node("Sound"));
    }

    [Fact]
    public void ElementsWithOneMaterialOrOneOverrideColorShareOneMaterial()
    {
        Document doc = new Document("/models/a.rvt");
        Material brick = doc.Add(new Material("Brick", new Color(200, 100, 50), 0));
        Element a = Model.Box(doc, "A", 0, brick.Id);
        Element b = Model.Box(doc, "B", 2);
        Model.Box(doc, "C", 4, brick.Id);
        Element d = Model.Box(doc, "D", 6, doc.Add(new Material("Glass", new Color(100, 150, 250), 50)).Id);
        View3D view = doc.Add(new View3D("{3D}"));
        // A, B and D get the same red override; C keeps plain brick.
        OverrideGraphicSettings red = new OverrideGraphicSettings().SetSurfaceForegroundPatternColor(new Color(255, 0, 0));
        view.SetElementOverrides(a.Id, red);
        view.SetElementOverrides(b.Id, red);
        view.SetElementOverrides(d.Id, red);

        Package package = Model.Export(doc, view);

        // A and B, with brick and with no material, must still share one package material for
        // their common override colour.
        Assert.Equal(5, package.Materials.Count);
        Assert.Equal((int)package.Node("A")["fragments"][0]["material"], (int)package.Node("B")["fragments"][0]["material"]);
        Assert.Equal(new[] { 1f, 0, 0 }, package.Material(package.Node("B")["fragments"][0])["properties"]["color"].Select(c => (float)c));
        // D keeps the glass transparency of 50, written as 0.5.
        Assert.Equal(0.5f, (float)package.Material(package.Node("D")["fragments"][0])["properties"]["transparency"]);
    }
}
