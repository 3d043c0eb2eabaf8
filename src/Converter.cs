/*
 * Converts Revit UV and XYZ values into the toolkit's UV and Double3 types. A null input, or any
 * exception thrown while reading one, gives a zero value instead of an error.
 */
using System;
using Autodesk.Revit.DB;
using ExtractorToolkitInterop;
using log4net;
namespace RVT2LMV
{
  public class Converter
  {
    public static ExtractorToolkitInterop.UV ConvertOrZero(Autodesk.Revit.DB.UV src)
    {
      try
      {
        if (null == src)
          throw new ArgumentNullException();
        return new ExtractorToolkitInterop.UV(src.U, src.V);
      }
      catch (Exception ex)
      {
        return new ExtractorToolkitInterop.UV(0, 0);
      }
    }

    public static Double3 ConvertOrZero(Func<Autodesk.Revit.DB.XYZ> getter)
    {
      try
      {
        if (null == getter)
          throw new ArgumentException();
        // The getter runs inside this try block, so an exception thrown by the getter also yields
        // (0, 0, 0).
        return ConvertOrZero(getter());
      }
      catch (Exception ex)
      {
        return new Double3(0, 0, 0);
      }
    }

    public static Double3 ConvertOrZero(Autodesk.Revit.DB.XYZ src)
    {
      try
      {
        if (null == src)
          throw new ArgumentNullException();
        return new Double3(src.X, src.Y, src.Z);
      }
      catch (Exception ex)
      {
        return new Double3(0, 0, 0);
      }
    }
  }
}
