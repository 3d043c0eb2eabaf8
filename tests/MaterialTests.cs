/*
 * Checks the export of advanced materials built from appearance assets, with isUseSimpleMaterials
 * off. Asset properties become flat key/value pairs, textures are copied or converted into the
 * package, and materials that share an asset are written once. Texture writes small real image
 * files into a temporary folder; WithBitmap builds an appearance whose diffuse colour has a
 * connected bitmap; Painted puts that appearance on a material and a box. The last test covers
 * MaterialLibraryManager, which prepares an override folder while it lives and removes it on
 * dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Visual;
using Newtonsoft.Json.Linq;
using RVT2LMV;
using Xunit;
using Color = Autodesk.Revit.DB.Color;

public class MaterialTests
{
    /// <summary>
    /// A new GUID on each run keeps these textures apart from other runs' files.
    /// </summary>
    static readonly string Textures = Path.Combine(Path.GetTempPath(), "rvt2lmv-tests", Guid.NewGuid().ToString());

    static string Texture(string name, ImageFormat format)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(name));
        // A 2 by 2 image is enough to give a real file in the requested format.
        using (Bitmap bitmap = new Bitmap(2, 2))
            bitmap.Save(name, format);
        return name;
    }

    static Asset WithBitmap(string name, string bitmap)
    {
        AssetProperty diffuse = new AssetProperty("generic_diffuse", new[] { 0.5, 0.25, 0.125, 1.0 });
        // The bitmap path sits on an asset connected to the diffuse property, which is how its key
        // becomes generic_diffuse/unifiedbitmap_Bitmap.
        diffuse.AddConnectedAsset(new Asset("UnifiedBitmap", new AssetProperty(UnifiedBitmap.UnifiedbitmapBitmap, bitmap)));
        return new Asset(name, diffuse, new AssetProperty("generic_glossiness", 0.3), new AssetProperty("generic_is_metal", false));
    }

    static Element Painted(Document doc, string name, double x, Asset appearance, Asset appearanceOverride = null)
    {
        Material material = doc.Add(new Material(name, new Color(1, 2, 3), 0) { Appearance = appearance, AppearanceOverride = appearanceOverride });
        return Model.Box(doc, name, x, material.Id);
    }

    [Fact]
    public void AdvancedMaterialsCarryTheirAssetsAndTextures()
    {
        string jpg = Texture(Path.Combine(Textures, "brick.jpg"), ImageFormat.Jpeg);
        string png = Texture(Path.Combine(Textures, "wood.png"), ImageFormat.Png);
        Document doc = new Document("/models/a.rvt");
        Asset brick = WithBitmap("Brick", jpg);
        Painted(doc, "Brick", 0, brick);
        // Brick 2 is a separate Revit material with the same appearance asset.
        Painted(doc, "Brick 2", 2, brick);
        Painted(doc, "Wood", 4, WithBitmap("Wood", png));
        Painted(doc, "Steel", 6, WithBitmap("Steel", Path.Combine(Textures, "missing.png")));
        Model.Box(doc, "Plain", 8);
        View3D view = doc.Add(new View3D("{3D}"));

        Package package = Model.Export(doc, view, isUseSimpleMaterials: false);

        // Brick and Brick 2 count as one material because they share an asset, and Plain adds
        // none, using index 1.
        Assert.Equal(5, package.Materials.Count);
        Assert.Equal((int)package.Node("Brick")["fragments"][0]["material"], (int)package.Node("Brick 2")["fragments"][0]["material"]);
        Assert.Equal(1, (int)package.Node("Plain")["fragments"][0]["material"]);
        JToken properties = package.Material(package.Node("Brick")["fragments"][0])["properties"];
        // The JPEG texture is converted to PNG under a new name with a -1 suffix, while a PNG
        // keeps its own name.
        Assert.Equal("brick-1.png", (string)properties["generic_diffuse/unifiedbitmap_Bitmap"]);
        Assert.Equal(0.3, (double)properties["generic_glossiness"]);
        Assert.False((bool)properties["generic_is_metal"]);
        Assert.Equal(new[] { 0.5, 0.25, 0.125, 1.0 }, properties["generic_diffuse"].Select(v => (double)v));
        Assert.Equal("wood.png", (string)package.Material(package.Node("Wood")["fragments"][0])["properties"]["generic_diffuse/unifiedbitmap_Bitmap"]);
        // A bitmap whose file does not exist leaves no texture property.
        Assert.Null(package.Material(package.Node("Steel")["fragments"][0])["properties"]["generic_diffuse/unifiedbitmap_Bitmap"]);
        Assert.True(File.Exists(Path.Combine(package.Folder, "brick-1.png")));
        Assert.True(File.Exists(Path.Combine(package.Folder, "wood.png")));
        // The converted file must really be PNG, not a renamed JPEG.
        using (Image image = Image.FromFile(Path.Combine(package.Folder, "brick-1.png")))
            Assert.Equal(ImageFormat.Png, image.RawFormat);
    }

    [Fact]
    public void ATextureIsConvertedOnceAndAnOverrideAssetWins()
    {
        string jpg = Texture(Path.Combine(Textures, "stone.jpg"), ImageFormat.Jpeg);
        Document doc = new Document("/models/a.rvt");
        Painted(doc, "Stone", 0, WithBitmap("Stone", jpg));
        // Two different assets use the same JPEG.
        Painted(doc, "Stone 2", 2, WithBitmap("Rough stone", jpg));
        Painted(doc, "Tile", 4, WithBitmap("Tile", jpg), WithBitmap("Tile override", jpg));
        View3D view = doc.Add(new View3D("{3D}"));

        Package package = Model.Export(doc, view, isUseSimpleMaterials: false);

        Assert.Equal("stone-1.png", (string)package.Material(package.Node("Stone 2")["fragments"][0])["properties"]["generic_diffuse/unifiedbitmap_Bitmap"]);
        // The shared source texture is converted only once, so no second copy appears.
        Assert.False(File.Exists(Path.Combine(package.Folder, "stone-2.png")));
        // With an override asset set, the material is named after the override, not the base
        // appearance.
        Assert.Equal("Tile override", (string)package.Material(package.Node("Tile")["fragments"][0])["name"]);
    }

    [Fact]
    public void TheMaterialLibraryPreparesItsOverrideFolder()
    {
        string library = Path.Combine(Textures, "library");
        Texture(Path.Combine(library, "assetlibrary_base.fbm", "marble.png"), ImageFormat.Png);
        // The manager's override folder is a fixed place under the system temp path.
        string folder = Path.Combine(Path.GetTempPath(), "revit_extractor_protein_override");
        Document doc = new Document("/models/a.rvt");
        Painted(doc, "Marble", 0, WithBitmap("Marble", "1/mats/marble.png"));
        View3D view = doc.Add(new View3D("{3D}"));

        using (MaterialLibraryManager manager = new MaterialLibraryManager())
        {
            Assert.True(manager.Initialize(library));
            // Initialize fills the folder with four files named 1 to 4; files 3 and 4 point at the
            // library's texture folder and its asset library file.
            Assert.Equal(new[] { "1", "2", "3", "4" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal("TexturePath = " + Path.Combine(library, "assetlibrary_base.fbm"), File.ReadAllText(Path.Combine(folder, "3")));
            Assert.Equal("LibraryPaths = " + Path.Combine(library, "assetlibrary_base.adsklib"), File.ReadAllText(Path.Combine(folder, "4")));

            Package package = Model.Export(doc, view, isUseSimpleMaterials: false);
            // The relative path 1/mats/marble.png must come out as marble.png while the manager is
            // alive, where a missing file would give no property at all.
            Assert.Equal("marble.png", (string)package.Material(package.Node("Marble")["fragments"][0])["properties"]["generic_diffuse/unifiedbitmap_Bitmap"]);
        }
        // Disposing the manager removes the folder.
        Assert.False(Directory.Exists(folder));

        using (MaterialLibraryManager manager = new MaterialLibraryManager())
            Assert.False(manager.Initialize(Path.Combine(Textures, "nowhere")));
        Assert.False(Directory.Exists(folder));
    }
}
