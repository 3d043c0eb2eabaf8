// Stand-in for the asset library (autodesk.platform.assets): the library manager, a loaded
// library and asset instances, which the material code holds as native pointers.
namespace autodesk.platform.assets
{
    public struct IAssetLibraryManager { }
    public struct IAssetLibrary { }
    public struct IAssetInstance { }
}
