/*
 * Checks how VisibilityGraphicsOverridesManager merges surface colour and transparency overrides
 * that are set on a view and on its template, per category, per filter and per element.
 */
using Autodesk.Revit.DB;
using RVT2LMV;
using Xunit;

public class OverrideTests
{
    static OverrideGraphicSettings Surface(Color color, int transparency = 0) =>
        new OverrideGraphicSettings().SetSurfaceForegroundPatternColor(color).SetSurfaceTransparency(transparency);

    /// <summary>
    /// A new manager is set up on each call, so overrides changed since the last call are seen;
    /// TryGetOverrideColor is called only after Setup.
    /// </summary>
    static ColorSettings Override(Document doc, View view, Element element)
    {
        VisibilityGraphicsOverridesManager manager = new VisibilityGraphicsOverridesManager(doc, view);
        manager.Setup();
        ColorSettings colorSettings;
        return manager.TryGetOverrideColor(doc, element.Id, out colorSettings) ? colorSettings : null;
    }

    [Fact]
    public void ALaterSettingMergesIntoAnEarlierOne()
    {
        Color red = new Color(255, 0, 0), green = new Color(0, 255, 0), blue = new Color(0, 0, 255), grey = new Color(9, 9, 9);
        Category walls = new Category(-2000011, "Walls");
        Document doc = new Document("/models/a.rvt");
        Element wall = Model.Box(doc, "Wall", 0);
        wall.Category = walls;
        Element other = Model.Box(doc, "Other", 2);
        ParameterFilterElement filter = doc.Add(new ParameterFilterElement("Tall", new[] { walls.Id }, e => e.Name == "Wall"));
        View template = doc.Add(new View("Template") { IsTemplate = true });
        View3D view = doc.Add(new View3D("{3D}") { ViewTemplateId = template.Id });

        // With nothing overridden, the wall has no override colour.
        Assert.Null(Override(doc, view, wall));

        template.SetCategoryOverrides(walls.Id, Surface(red, 30));
        // The string holds the colour channels, then the transparency.
        Assert.Equal("R255G0B0_30", Override(doc, view, wall).ToString());

        view.SetCategoryOverrides(walls.Id, Surface(green));
        // The view's green replaces the template's red, while the template's transparency of 30
        // remains in the result.
        Assert.Equal("R0G255B0_30", Override(doc, view, wall).ToString());

        view.SetFilterOverrides(filter.Id, Surface(blue));
        template.SetFilterOverrides(filter.Id, Surface(grey, 50));
        // Blue comes from the view's filter override and transparency 50 from the template's
        // filter override.
        Assert.Equal("R0G0B255_50", Override(doc, view, wall).ToString());

        view.SetElementOverrides(wall.Id, Surface(Color.InvalidColorValue, 80));
        // An invalid colour leaves blue in place while transparency 80 still applies.
        Assert.Equal("R0G0B255_80", Override(doc, view, wall).ToString());
        // The filter matches only elements named "Wall", and the category was set only on the
        // wall, so the other box gets nothing.
        Assert.Null(Override(doc, view, other));
    }
}
