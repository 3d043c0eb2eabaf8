namespace RVT2LMV
{
  public partial class MaterialLibraryManager
  {
    /// <summary>
    /// Release the asset library handles.
    /// </summary>
    public unsafe void Finish()
    {
      // The library is unloaded only when both handles exist. Nulling them makes a second call do
      // nothing.
      if (m_libMgr != null && m_assetLib != null)
        m_libMgr->UnloadLibrary(m_assetLib);
      m_assetLib = null;
      m_libMgr = null;
    }
  }
}
