namespace RVT2LMV
{
  public partial class MaterialLibraryManager
  {
    /// <summary>
    /// Release the asset library handles.
    /// </summary>
    public unsafe void Finish()
    {
      m_assetLib = null;
      m_libMgr = null;
    }
  }
}
