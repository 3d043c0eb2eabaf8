// Stand-in for the asset library (autodesk.platform.assets): the library manager, the libraries it
// loads from a configuration folder (files of "TexturePath = ..." lines, the folders of their textures),
// and asset instances, which find their files in the loaded libraries' texture folders. The material
// code holds them as native pointers, so they are unmanaged structs with their state behind a GCHandle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace autodesk.platform.assets
{
    public unsafe struct IAssetLibraryManager
    {
        private static IAssetLibraryManager* s_instance;
        private static readonly List<IntPtr> s_libraries = new List<IntPtr>();

        public static IAssetLibraryManager* Get()
        {
            if (s_instance == null)
                s_instance = (IAssetLibraryManager*)Marshal.AllocHGlobal(sizeof(IAssetLibraryManager));
            return s_instance;
        }

        public IAssetLibrary* LoadLibrary(string configFolder)
        {
            IAssetLibrary* library = (IAssetLibrary*)Marshal.AllocHGlobal(sizeof(IAssetLibrary));
            library->m_state = Handles.Alloc(new LibraryData(configFolder));
            s_libraries.Add((IntPtr)library);
            return library;
        }

        public void UnloadLibrary(IAssetLibrary* library)
        {
            s_libraries.Remove((IntPtr)library);
            Handles.Free(library->m_state);
            Marshal.FreeHGlobal((IntPtr)library);
        }

        public IAssetInstance* CreateAssetInstance(string name)
        {
            IAssetInstance* instance = (IAssetInstance*)Marshal.AllocHGlobal(sizeof(IAssetInstance));
            instance->m_state = Handles.Alloc(name);
            return instance;
        }

        public void ReleaseAssetInstance(IAssetInstance* instance)
        {
            Handles.Free(instance->m_state);
            Marshal.FreeHGlobal((IntPtr)instance);
        }

        internal static IEnumerable<string> TexturePaths =>
            s_libraries.SelectMany(l => ((LibraryData)Handles.Get(((IAssetLibrary*)l)->m_state)).TexturePaths);
    }

    public unsafe struct IAssetLibrary
    {
        internal IntPtr m_state;
    }

    public unsafe struct IAssetInstance
    {
        internal IntPtr m_state;

        /// <summary>The file at path, else the file of that name in a loaded library's texture folder, else path.</summary>
        public string ResolveFile(string path)
        {
            if (File.Exists(path))
                return path;
            return IAssetLibraryManager.TexturePaths.Select(t => Path.Combine(t, Path.GetFileName(path))).FirstOrDefault(File.Exists) ?? path;
        }
    }

    internal class LibraryData
    {
        public LibraryData(string configFolder)
        {
            foreach (string line in Directory.GetFiles(configFolder).SelectMany(File.ReadAllLines))
            {
                string[] entry = line.Split(new[] { '=' }, 2);
                if (entry.Length == 2 && entry[0].Trim() == "TexturePath")
                    TexturePaths.Add(entry[1].Trim());
            }
        }

        public List<string> TexturePaths { get; } = new List<string>();
    }

    internal static class Handles
    {
        public static IntPtr Alloc(object value) => GCHandle.ToIntPtr(GCHandle.Alloc(value));
        public static object Get(IntPtr handle) => GCHandle.FromIntPtr(handle).Target;
        public static void Free(IntPtr handle) { GCHandle.FromIntPtr(handle).Free(); }
    }
}
