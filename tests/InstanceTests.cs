/*
 * Checks how symbol instances, nested instances, cut elements and model lines are exported, and
 * the ordering and disposal rules of InstanceGeometry's sub-instances. Symbol and Place build a
 * type with geometry and translated instances of it, and Origin reads a fragment's placement back
 * out.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Newtonsoft.Json.Linq;
using RVT2LMV;
using Xunit;

public class InstanceTests
{
    static ElementType Symbol(Document doc, string name, params GeometryObject[] geometry) => Model.Add(doc, new ElementType(name), geometry);

    static Element Place(Document doc, string name, ElementType symbol, double x) =>
        Model.Add(doc, new Element(name), new GeometryInstance(symbol, Transform.CreateTranslation(new XYZ(x, 0, 0))));

    /// <summary>
    /// The values after the first nine of a fragment transform are the ones compared with the
    /// instance's translation.
    /// </summary>
    static double[] Origin(JToken fragment) => fragment["transform"].Skip(9).Select(v => (double)v).ToArray();

    [Fact]
    public void InstancesOfASymbolShareItsGeometryAndModelLinesBecomeLines()
    {
        Document doc = new Document("/models/a.rvt");
        Material wood = doc.Add(new Material("Wood", new Color(150, 100, 50), 0));
        Material glass = doc.Add(new Material("Glass", new Color(100, 150, 250), 50));
        // Two faces with two materials give each door two fragments.
        ElementType door = Symbol(doc, "Door", Model.Solid(new Face(Model.Quad(0, 0, 0), wood.Id), new Face(Model.Quad(0, 0, 1), glass.Id)));
        Place(doc, "Door 1", door, 10);
        Place(doc, "Door 2", door, 20);
        Model.Add(doc, new Element("Line"), Line.CreateBound(new XYZ(0, 0, 0), new XYZ(3, 4, 0)));
        View3D view = doc.Add(new View3D("{3D}"));

        Package package = Model.Export(doc, view);

        JToken[] first = package.Node("Door 1")["fragments"].ToArray(), second = package.Node("Door 2")["fragments"].ToArray();
        Assert.Equal(2, first.Length);
        // Both doors point at the same geometry ids; only their transforms differ.
        Assert.Equal(first.Select(f => (int)f["geometry"]), second.Select(f => (int)f["geometry"]));
        Assert.Equal(new[] { 10.0, 0, 0 }, Origin(first[0]));
        Assert.Equal(new[] { 20.0, 0, 0 }, Origin(second[1]));
        // Door 2's quad, placed at 20, reaches x = 21.
        Assert.Equal(21f, (float)package.Metadata["boundingBox"]["max"][0]);

        JToken line = package.Node("Line")["fragments"].Single();
        Assert.Equal("lines", (string)package.Geometry(line)["type"]);
        Assert.Equal(new[] { 0f, 0, 0, 3, 4, 0 }, package.Geometry(line)["positions"].Select(v => (float)v));
        // The line has no material and takes material index 0.
        Assert.Equal(0, (int)line["material"]);
        // The two door faces, shared by both doors, plus the one line make three geometries.
        Assert.Equal(3, package.Geometries.Count);
    }

    [Fact]
    public void NestedInstancesComposeTheirTransforms()
    {
        Document doc = new Document("/models/a.rvt");
        ElementType handle = Symbol(doc, "Handle", Model.Solid(new Face(Model.Quad(0, 0, 0), ElementId.InvalidElementId)));
        ElementType door = Symbol(doc, "Door", new GeometryInstance(handle, Transform.CreateTranslation(new XYZ(1, 2, 0))));
        Place(doc, "Door 1", door, 10);
        View3D view = doc.Add(new View3D("{3D}"));

        Package package = Model.Export(doc, view);

        // The handle's offset (1, 2, 0) and the door's placement at 10 add up to (11, 2, 0).
        Assert.Equal(new[] { 11.0, 2, 0 }, Origin(package.Node("Door 1")["fragments"].Single()));
    }

    [Fact]
    public void ACutElementGetsItsOwnGeometry()
    {
        Document doc = new Document("/models/a.rvt");
        ElementType door = Symbol(doc, "Door", Model.Solid(new Face(Model.Quad(0, 0, 0), ElementId.InvalidElementId)));
        Place(doc, "Door 1", door, 10);
        Place(doc, "Door 2", door, 20).CuttingVoidInstances.Add(new ElementId(1));
        Place(doc, "Door 3", door, 30).CuttingSolids.Add(new ElementId(2));
        Place(doc, "Door 4", door, 40);
        View3D view = doc.Add(new View3D("{3D}"));

        Package package = Model.Export(doc, view);

        int[] geometries = Enumerable.Range(1, 4).Select(i => (int)package.Node("Door " + i)["fragments"][0]["geometry"]).ToArray();
        // Doors 2 and 3, cut by a void and by a solid, get new geometry ids 1 and 2, while Doors 1
        // and 4 share the symbol's geometry 0.
        Assert.Equal(new[] { 0, 1, 2, 0 }, geometries);
    }

    [Fact]
    public void ASubInstanceMustComeInOrder()
    {
        InstanceGeometry parent = new InstanceGeometry(7);
        parent.AddSubInstance(new InstanceGeometry(0));
        // A sub-instance built with 2 right after one built with 0 is refused and not added.
        Assert.Throws<ArgumentException>(() => parent.AddSubInstance(new InstanceGeometry(2)));
        Assert.Equal(1, parent.SubInstanceCount);
    }

    [Fact]
    public void DisposingASubInstanceLeavesItsParent()
    {
        InstanceGeometry parent = new InstanceGeometry(7), child = new InstanceGeometry(0);
        parent.AddSubInstance(child);
        // Disposing the child does not remove it from its parent's count.
        child.Dispose();
        Assert.Equal(1, parent.SubInstanceCount);
    }
}
