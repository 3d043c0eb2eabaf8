/*
 * Covers Revit links and cameras. Elements of a linked document must appear under a node for each
 * link instance, with database ids looked up by a link-qualified unique id and registered through
 * IDbManager inside one transaction. The exported view's camera must be written with its
 * projection values. DbManager is a fake that records each call in order and maps unique ids to
 * entity ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using IDbManager = ExtractorToolkitInterop.IDbManager;
using Newtonsoft.Json.Linq;
using Xunit;

public class LinkTests
{
    class DbManager : IDbManager
    {
        public Dictionary<string, long> Ids = new Dictionary<string, long>();
        public List<string> Calls = new List<string>();
        public void BeginTransaction() { Calls.Add("begin"); }
        public void CommitTransaction() { Calls.Add("commit"); }
        /// <summary>
        /// An unknown unique id gives 0, which the test expects to leave the node without a dbId.
        /// </summary>
        public long FindEntityId(string uniqueId) => Ids.TryGetValue(uniqueId, out long id) ? id : 0;
        public void AddViewableToElement(string viewUniqueId, string elementUniqueId) { Calls.Add(viewUniqueId + " " + elementUniqueId); }
    }

    [Fact]
    public void LinkedElementsHangUnderTheirLinkWithTheirOwnIds()
    {
        Document linked = new Document("/models/structure.rvt");
        Element column = Model.Box(linked, "Column", 0);
        Model.Box(linked, "Beam", 2);
        Document doc = new Document("/models/a.rvt");
        Element wall = Model.Box(doc, "Wall", 0);
        RevitLinkInstance first = doc.Add(new RevitLinkInstance("Structure 1", linked, Transform.CreateTranslation(new XYZ(100, 0, 0))));
        RevitLinkInstance second = doc.Add(new RevitLinkInstance("Structure 2", linked, Transform.CreateTranslation(new XYZ(200, 0, 0))));
        View3D view = doc.Add(new View3D("{3D}"));
        // The column's category gets a red override in the host view, which must reach the column
        // inside both links.
        column.Category = new Category(-2001330, "Columns");
        view.SetCategoryOverrides(column.Category.Id, new OverrideGraphicSettings().SetSurfaceForegroundPatternColor(new Color(255, 0, 0)));
        DbManager db = new DbManager();
        db.Ids[wall.UniqueId] = 5;
        // Linked elements are keyed as link unique id, slash, element unique id, so the same
        // column has a separate id in each link.
        db.Ids[first.UniqueId + "/" + column.UniqueId] = 6;
        db.Ids[second.UniqueId + "/" + column.UniqueId] = 7;

        Package package = Model.Export(doc, view, dbManager: db);

        JToken link = package.Tree["children"].Single(n => (string)n["name"] == "Structure 1");
        Assert.Equal(100, (double)link["transform"][9]);
        Assert.Equal(new[] { "Column", "Beam" }, link["children"].Select(n => (string)n["name"]));
        Assert.Equal(6, (long)link["children"][0]["dbId"]);
        // The beam has no id in the fake, so no dbId is written for it.
        Assert.Null(link["children"][1]["dbId"]);
        // The host's top-level children are the wall and then the two links, so index 2 is the
        // second link.
        Assert.Equal(7, (long)package.Tree["children"][2]["children"][0]["dbId"]);
        Assert.Equal(5, (long)package.Node("Wall")["dbId"]);
        // One transaction wraps all registrations, which are made in tree order and only for
        // elements that have an id.
        Assert.Equal(new[] { "begin", view.UniqueId + " " + wall.UniqueId, view.UniqueId + " " + first.UniqueId + "/" + column.UniqueId,
            view.UniqueId + " " + second.UniqueId + "/" + column.UniqueId, "commit" }, db.Calls);
        Assert.Equal(new[] { 1f, 0, 0 }, package.Material(link["children"][0]["fragments"][0])["properties"]["color"].Select(v => (float)v));
        // The second link's beam, at 2 and moved by 200, reaches x = 203.
        Assert.Equal(203f, (float)package.Metadata["boundingBox"]["max"][0]);
    }

    [Fact]
    public void TheViewsCameraIsWritten()
    {
        Document doc = new Document("/models/a.rvt");
        Model.Box(doc, "Wall", 0);
        View3D perspective = doc.Add(new View3D("Perspective")
        {
            CameraInfo = new CameraInfo(true, 10, 20, 10),
            Orientation = new ViewOrientation3D(new XYZ(1, 2, 3), new XYZ(0, 0, 1), new XYZ(0, 1, 0))
        });
        View3D ortho = doc.Add(new View3D("Ortho") { CameraInfo = new CameraInfo(false, 10, 20, double.PositiveInfinity) });

        // Only the exported view's camera is written.
        JToken camera = Model.Export(doc, perspective).Cameras.Single();
        Assert.True((bool)camera["isPerspective"]);
        // ViewOrientation3D takes eye, up and forward in that order, as in the Revit API.
        Assert.Equal(new[] { 1f, 2, 3 }, camera["position"].Select(v => (float)v));
        Assert.Equal(new[] { 0f, 1, 0 }, camera["forward"].Select(v => (float)v));
        Assert.Equal(new[] { 0f, 0, 1 }, camera["up"].Select(v => (float)v));
        Assert.Equal((float)(Math.PI / 2), (float)camera["fov"], 5);
        Assert.Equal(2f, (float)camera["aspectRatio"]);
        Assert.Equal(10f, (float)camera["orthoHeight"]);

        camera = Model.Export(doc, ortho).Cameras.Single();
        Assert.False((bool)camera["isPerspective"]);
        // An orthographic view is written with a field of view of 0.
        Assert.Equal(0f, (float)camera["fov"]);
        // An infinite extent is out of range: written as 0.
        Assert.Equal(0f, (float)camera["orthoHeight"]);
        Assert.Equal(0f, (float)camera["aspectRatio"]);
        Assert.Equal(10f, (float)camera["targetDistance"]);
    }
}
