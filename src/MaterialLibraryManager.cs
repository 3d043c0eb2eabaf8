using System;
using System.Linq;
using log4net;
using System.IO;

namespace RVT2LMV
{
  public partial class MaterialLibraryManager : IDisposable
  {
    #region static members

    private static readonly ILog Log = LogManager.GetLogger(typeof(MaterialLibraryManager));

    #endregion

    /// <summary>
    /// Both handles stay null until Initialize succeeds, so Finish and Dispose can run before that.
    /// </summary>
    public unsafe MaterialLibraryManager()
    {
      m_libMgr = null;
      m_assetLib = null;
      m_overrideConfigFolder = null;
    }

    #region IDisposable

    // release all allocated memory and link
    protected virtual unsafe void Dispose(bool disposing)
    {
      // The library is unloaded before its config folder is deleted, because the library was
      // loaded from that folder.
      if (disposing)
      {
        Finish();

        //remove the temp folder
        if (null != m_overrideConfigFolder && Directory.Exists(m_overrideConfigFolder))
        {
          Directory.Delete(m_overrideConfigFolder, true);
        }
      }

      System.GC.KeepAlive(this);
    }

    //DO NOT throw any exception from this function
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    #endregion IDisposable

    #region Private Members

    /// <summary>
    /// The Protein Material Library Override Config Folder.
    /// </summary>
    string m_overrideConfigFolder;

    /// <summary>
    /// Create the Protein Material Library Override Config Folder.
    /// </summary>
    /// <param name="systemLibraryFolderPath">The root directory of Protein Material Library.</param>
    /// <returns>The Protein Material Library Override Config Folder.</returns>
    private string PrepareProteinMaterialLibraryOverrideConfigFolder(string systemLibraryFolderPath)
    {
      // Returns null and writes nothing when the path is empty or the folder does not exist.
      if (!String.IsNullOrEmpty(systemLibraryFolderPath) && Directory.Exists(systemLibraryFolderPath))
      {
        Log.InfoFormat("Override material library path: {0}",
                        systemLibraryFolderPath);

        const string tempFolderName = "revit_extractor_protein_override";
        string overrideConfigFolder = Path.Combine(Path.GetTempPath(), tempFolderName);
        // The folder name is fixed under the temp path. Any folder of that name is deleted
        // together with its contents, so only the files written below are in it.
        if (Directory.Exists(overrideConfigFolder))
        {
          Directory.Delete(overrideConfigFolder, true);
        }
        Directory.CreateDirectory(overrideConfigFolder);
        // Recorded here so that Dispose deletes the folder.
        m_overrideConfigFolder = overrideConfigFolder;

        //set TexturePathEntry, the last config file holds LibraryPathsEntry
        const int maximumOverrideConfigFile = 4;
        #region Write TexturePathEntry into config file.
        // The do/while writes files "1", "2" and "3", each with the TexturePath entry, and stops
        // when cfgIndex reaches 4.
        int cfgIndex = 1;
        var systemTexturePath = Path.Combine(systemLibraryFolderPath, "assetlibrary_base.fbm");
        var texturePathEntryString = string.Format("TexturePath = {0}", systemTexturePath);
        do
        {
          string cfgFile = string.Format("{0}", cfgIndex);
          cfgFile = Path.Combine(overrideConfigFolder, cfgFile);
          StreamWriter writer = new StreamWriter(cfgFile);
          writer.Write(texturePathEntryString);
          writer.Close();
          cfgIndex++;
        } while (cfgIndex < maximumOverrideConfigFile);
        #endregion

        #region Write LibraryPathsEntry into config file.
        var systemLibraryPath = Path.Combine(systemLibraryFolderPath, "assetlibrary_base.adsklib");
        var libraryPathsEntryString = string.Format("LibraryPaths = {0}", systemLibraryPath);
        // File "4", the last one, holds the LibraryPaths entry that points at
        // assetlibrary_base.adsklib.
        string nextCfgFile = string.Format("{0}", maximumOverrideConfigFile);
        nextCfgFile = Path.Combine(overrideConfigFolder, nextCfgFile);
        StreamWriter nextWriter = new StreamWriter(nextCfgFile);
        nextWriter.Write(libraryPathsEntryString);
        nextWriter.Close();
        #endregion

        Log.InfoFormat("Prepared configuration files for override material library path in folder: {0}",
                       overrideConfigFolder);

        System.GC.KeepAlive(this);
        return overrideConfigFolder;
      }
      else
      {
        Log.InfoFormat("Empty or non-exist override material library path: {0}",
                        systemLibraryFolderPath);
      }

      System.GC.KeepAlive(this);
      return null;
    }

    #endregion Private Members

    #region unsafe Members

    /// <summary>
    /// The pointer to api IAssetLibraryManager interface.
    /// </summary>
    unsafe autodesk.platform.assets.IAssetLibraryManager* m_libMgr;

    /// <summary>
    /// The pointer to api IAssetLibrary interface.
    /// </summary>
    unsafe autodesk.platform.assets.IAssetLibrary* m_assetLib;

    #endregion unsafe Members

    #region Public Members

    /// <summary>
    /// Prepare the material library at the folder: its override configuration folder, loaded into the asset library manager.
    /// </summary>
    /// <param name="systemLibraryFolderPath">The root directory of Protein Material Library.</param>
    /// <returns>True if the library is prepared, false for an empty or missing folder.</returns>
    public unsafe bool Initialize(string systemLibraryFolderPath)
    {
      // On false the manager handles are left untouched.
      string overrideConfigFolder = PrepareProteinMaterialLibraryOverrideConfigFolder(systemLibraryFolderPath);
      if (overrideConfigFolder == null)
        return false;

      m_libMgr = autodesk.platform.assets.IAssetLibraryManager.Get();
      // The library is loaded from the generated config folder, not from the library folder
      // itself.
      m_assetLib = m_libMgr->LoadLibrary(overrideConfigFolder);
      System.GC.KeepAlive(this);
      return true;
    }

    #endregion Public Members

  }
}
