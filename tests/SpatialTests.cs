/*
 * Exports phased rooms and spaces and instances around a section box, then inspects the instance
 * tree, mesh indices, bounding box and fragment geometry ids in the package.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;
using Newtonsoft.Json.Linq;
using Xunit;

public class SpatialTests
{
    /// <summary>
    /// Gives the element a floor quad at z 0 and a top quad at z 3 and tags it with a phase name
    /// through ROOM_PHASE.
    /// </summary>
    static T InPhase<T>(Document doc, T element, string phase) where T : Element
    {
        Model.Add(doc, element, Model.Solid(new Face(Model.Quad(0, 0, 0), ElementId.InvalidElementId), new Face(Model.Quad(0, 0, 3), ElementId.InvalidElementId)));
        element.Parameters[BuiltInParameter.ROOM_PHASE] = new Parameter(phase);
        return element;
    }

    [Fact]
    public void TheMasterViewExportsTheRoomsAndSpacesOfItsPhase()
    {
        Document doc = new Document("/models/a.rvt");
        InPhase(doc, new Room("Kitchen"), "New Construction");
        InPhase(doc, new Room("Old Kitchen"), "Existing");
        InPhase(doc, new Space("Plenum"), "New Construction");
        View3D view = doc.Add(new View3D("{3D}"));
        view.Parameters[BuiltInParameter.VIEW_PHASE] = new Parameter("New Construction");

        Package package = Model.Export(doc, view);
        // "Old Kitchen" is left out because its phase differs from the view's VIEW_PHASE.
        Assert.Equal(new[] { "Kitchen", "Plenum" }, package.Tree["children"].Select(n => (string)n["name"]));
        JToken mesh = package.Geometry(package.Node("Kitchen")["fragments"].Single());
        // Two quads of two triangles with three indices each give 12.
        Assert.Equal(12, mesh["indices"].Count());
        // The top of the room's geometry is the quad at z 3.
        Assert.Equal(3f, (float)package.Metadata["boundingBox"]["max"][2]);

        // The same view exported as a non-master view has no rooms or spaces.
        Assert.Empty(Model.Export(doc, view, isMasterView: false).Tree["children"]);
    }

    [Fact]
    public void AnInstanceCrossingTheSectionBoxGetsItsOwnGeometry()
    {
        Document doc = new Document("/models/a.rvt");
        ElementType cube = Model.Add(doc, new ElementType("Cube"), Model.Box(doc, "Template", 0).Geometry.Single());
        // The template cube spans one unit from each place, so (5,5,5) and (3,3,1) lie inside the
        // 0 to 10 box, the six half-unit offsets each cross one face, and (20,20,20) lies outside.
        XYZ[] places =
        {
            new XYZ(5, 5, 5), new XYZ(-0.5, 5, 5), new XYZ(9.5, 5, 5), new XYZ(5, -0.5, 5), new XYZ(5, 9.5, 5),
            new XYZ(5, 5, -0.5), new XYZ(5, 5, 9.5), new XYZ(20, 20, 20), new XYZ(3, 3, 1)
        };
        foreach (XYZ place in places)
            Model.Add(doc, new Element(place.ToString()), new GeometryInstance(cube, Transform.CreateTranslation(place)));
        // The section box is the axis-aligned cube from 0 to 10 on each axis.
        View3D view = doc.Add(new View3D("{3D}") { IsSectionBoxActive = true, SectionBox = new BoundingBoxXYZ { Min = XYZ.Zero, Max = new XYZ(10, 10, 10) } });

        Package package = Model.Export(doc, view);

        // The template's own cube is geometry 0; then the first inside instance's, shared by the others wholly inside or outside.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 1, 1 }, places.Select(p => (int)package.Node(p.ToString())["fragments"][0]["geometry"]));

        // Rotated by 45 degrees, the box has a face across (3, 3) - (4, 4).
        view.SectionBox = new BoundingBoxXYZ { Min = new XYZ(-5, -5, -5), Max = new XYZ(5, 5, 5), Transform = Transform.CreateRotation(new XYZ(0, 0, 1), Math.PI / 4) };
        package = Model.Export(doc, view);
        // The cube at (3,3,1) spans x+y from 6 to 8, across the rotated face at x+y = 5√2 ≈ 7.07,
        // so it no longer shares geometry with the cube at (5,5,5).
        Assert.NotEqual((int)package.Node(places[8].ToString())["fragments"][0]["geometry"], (int)package.Node(places[0].ToString())["fragments"][0]["geometry"]);
    }
}
