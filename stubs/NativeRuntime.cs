// Stand-in for the native runtime that Module1 declares: the C++ standard library's instantiations
// (std), cJSON, the property database (pdb, sdb), the C++/CLI start-up support (d, f, hl) and CRT
// structures. Opaque declarations: nothing here is reached by an export.
using System;

/// <summary>
/// This struct is empty here, whereas cJSON's own struct holds next, prev and child links, a type,
/// string and number values and a name. No field can therefore be read through a cJSON* in this
/// stub.
/// </summary>
public struct cJSON { }
public struct hl { }
public struct __std_exception_data { }
public struct _s__ThrowInfo { }
public struct _EXCEPTION_POINTERS { }
public enum __scrt_native_startup_state { uninitialized, initializing, initialized }

namespace std
{
    public struct _Container_base0 { }
    public struct _Container_proxy { }
    public struct ct { public struct _Bxty { } }
    public struct bt { }
    public struct bu { }
    public struct bw { }
    public struct ca { }
    public struct ce { }
    public struct ck { }
    public struct cm { }
    public struct co { }
    public struct cq { }
    public struct cr { }
    public struct cs { }
    public struct cu { }
    public struct cv { }
    public struct cw { }
    public struct cx { }
    public struct cy { }
    public struct cz { }
    public struct dg { }
    public struct di { }
    public struct dk { }
    public struct dm { }
    public struct dn { }
    public struct dp { }
    public struct dq { }
    public struct dr { }
    public struct ee { }
    public struct ef { }
    public struct ei { }
    public struct ej { }
    public struct ek { }
    public struct el { }
    public struct em { }
    public struct eo { }
    public struct ep { }
    public struct fa { }
    public struct fc { }
    public struct fd { }
    public struct fe { }
    public struct fo { }
    public struct fp { }
    public struct fq { }
    public struct fv { }
    public struct fy { }
    public struct gc { }
    public struct gd { }
    public struct ge { }
    public struct gf { }
    public struct gg { }
    public struct gh { }
    public struct gk { }
    public struct gl { }
    public struct gm { }
    public struct gn { }
    public struct go { }
    public struct gu { }
    public struct gw { }
    public struct gy { }
    public struct gz { }
    public struct ha { }
    public struct hb { }
}

namespace pdb
{
    public struct AttributeDef { }
    public struct ExternalReferenceMap { }
    public struct PropertyDatabase { }
    public struct PropertyTable { }
}

namespace sdb
{
    public struct Value { }
}

namespace f
{
    public struct __clr_placement_new_t { }
}

namespace d
{
    public struct LanguageSupport { }
    public enum Progress { NotStarted, Started, Finished }
    public class ThisModule { }
    public class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }
    public class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// The nested exception is dropped here, whereas the C++/CLI support class keeps it in a
        /// NestedException property.
        /// </summary>
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) { }
    }
    public class ModuleUninitializer
    {
        public static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        public void AddHandler(EventHandler handler) { AppDomain.CurrentDomain.DomainUnload += handler; }
    }
}

namespace autodesk.cloudplatform.core.@string
{
    public struct UTF8String { }
}

namespace autodesk.cloudplatform.core.math
{
    public struct am { }
    public struct an { }
    public struct ao { }
    public struct ap { }
    public struct aq { }
    public struct ar { }
    public struct fb { }
    public struct IAffineTransform { }
}

namespace autodesk.cloudplatform.designdescription
{
    public struct DesignDescription { }
    public struct DesignGraph { }
    public struct DesignObject { }
}

namespace autodesk.platform.core.@string
{
    public struct IString { }
    public struct UTF8String { }
    public struct WideString { }
}

namespace autodesk.platform.assets
{
    public struct IPropertyConstTable { public struct IProperty { } }
}

namespace autodesk.platform.assets.json
{
    public struct ToJSON { public struct FileReference { } }
}
