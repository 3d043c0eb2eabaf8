// Stand-in for the Revit API (RevitAPI.dll), the host program: a plain model of the members that
// RevitLMVTKInterop calls, with constructors so a caller can build a document, and CustomExporter,
// which walks a 3D view's elements and calls the export context in Revit's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum RenderNodeAction { Proceed, Skip }

    public enum DistributionOfNormals { AtEachPoint, OnEachFacet, OnePerFace }

    public enum BuiltInParameter { VIEW_PHASE, ROOM_PHASE }

    public class ElementId : IEquatable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1L);
        public ElementId(long value) { Value = value; }
        public long Value { get; }
        public bool Equals(ElementId other) => !(other is null) && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString();
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        public ForgeTypeId(string typeId) { TypeId = typeId; }
        public string TypeId { get; }
        public bool Equals(ForgeTypeId other) => !(other is null) && other.TypeId == TypeId;
        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);
        public override int GetHashCode() => TypeId.GetHashCode();
        public override string ToString() => TypeId;
    }

    public static class UnitTypeId
    {
        public static ForgeTypeId Meters { get; } = new ForgeTypeId("autodesk.unit.unit:meters");
        public static ForgeTypeId Decimeters { get; } = new ForgeTypeId("autodesk.unit.unit:decimeters");
        public static ForgeTypeId Centimeters { get; } = new ForgeTypeId("autodesk.unit.unit:centimeters");
        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("autodesk.unit.unit:millimeters");
        public static ForgeTypeId Feet { get; } = new ForgeTypeId("autodesk.unit.unit:feet");
        public static ForgeTypeId FeetFractionalInches { get; } = new ForgeTypeId("autodesk.unit.unit:feetFractionalInches");
        public static ForgeTypeId Inches { get; } = new ForgeTypeId("autodesk.unit.unit:inches");
        public static ForgeTypeId FractionalInches { get; } = new ForgeTypeId("autodesk.unit.unit:fractionalInches");
    }

    public static class SpecTypeId
    {
        public static ForgeTypeId Length { get; } = new ForgeTypeId("autodesk.spec.aec:length");
    }

    public class FormatOptions
    {
        private readonly ForgeTypeId m_unit;
        public FormatOptions(ForgeTypeId unit) { m_unit = unit; }
        public ForgeTypeId GetUnitTypeId() => m_unit;
    }

    public class Units
    {
        private readonly Dictionary<ForgeTypeId, FormatOptions> m_options = new Dictionary<ForgeTypeId, FormatOptions>();
        /// <summary>
        /// Only the length spec has options here, set to feet by the Document constructor. Any
        /// other spec throws KeyNotFoundException, whereas Revit returns the document's format
        /// options for every measurable spec.
        /// </summary>
        public FormatOptions GetFormatOptions(ForgeTypeId spec) => m_options[spec];
        public void SetFormatOptions(ForgeTypeId spec, FormatOptions options) { m_options[spec] = options; }
    }

    public class Document
    {
        private readonly List<Element> m_elements = new List<Element>();
        private readonly Units m_units = new Units();

        public Document(string pathName)
        {
            PathName = pathName;
            m_units.SetFormatOptions(SpecTypeId.Length, new FormatOptions(UnitTypeId.Feet));
        }

        public string PathName { get; }
        public IEnumerable<Element> Elements => m_elements;

        /// <summary>Stand-in: gives the element its id and unique id in this document.</summary>
        public T Add<T>(T element) where T : Element
        {
            element.Document = this;
            element.Id = new ElementId(m_elements.Count + 1000);
            element.UniqueId = Guid.NewGuid().ToString() + "-" + element.Id.Value.ToString("x8");
            m_elements.Add(element);
            return element;
        }

        public Element GetElement(ElementId id) => m_elements.FirstOrDefault(e => e.Id == id);
        public Units GetUnits() => m_units;
    }

    public class Category
    {
        public Category(long id, string name) { Id = new ElementId(id); Name = name; }
        public ElementId Id { get; }
        public string Name { get; }
    }

    public class Parameter
    {
        private readonly string m_value;
        public Parameter(string value) { m_value = value; }
        public string AsValueString() => m_value;
    }

    public class Element : IDisposable
    {
        public Element(string name) { Name = name; }
        public Document Document { get; internal set; }
        public ElementId Id { get; internal set; }
        public string UniqueId { get; internal set; }
        public string Name { get; set; }
        public Category Category { get; set; }

        /// <summary>Stand-in: what Revit would render of the element.</summary>
        public GeometryElement Geometry { get; } = new GeometryElement();

        /// <summary>Stand-in: the elements that cut this one, by a solid or by a void instance.</summary>
        public IList<ElementId> CuttingSolids { get; } = new List<ElementId>();
        public IList<ElementId> CuttingVoidInstances { get; } = new List<ElementId>();

        public IDictionary<BuiltInParameter, Parameter> Parameters { get; } = new Dictionary<BuiltInParameter, Parameter>();
        public Parameter get_Parameter(BuiltInParameter parameter) => Parameters.TryGetValue(parameter, out Parameter p) ? p : null;

        /// <summary>
        /// The options are ignored and the same geometry is always returned, whereas Revit builds
        /// the geometry for the view, detail level and flags that the options carry.
        /// </summary>
        public virtual GeometryElement get_Geometry(Options options) => Geometry;

        /// <summary>
        /// The view is ignored, and the box always encloses all of the geometry's points in model
        /// coordinates. Revit instead gives the box of the element as it is shown in that view.
        /// </summary>
        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            List<XYZ> points = Geometry.GetPoints(Transform.Identity).ToList();
            if (points.Count == 0)
                return null;
            return new BoundingBoxXYZ
            {
                Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z))
            };
        }

        public void Dispose() { }
    }

    public class ElementType : Element
    {
        public ElementType(string name) : base(name) { }
    }

    public class Material : Element
    {
        public Material(string name, Color color, int transparency) : base(name) { Color = color; Transparency = transparency; Appearance = new Visual.Asset(name); }
        public Color Color { get; }
        public int Transparency { get; }
        public Visual.Asset Appearance { get; set; }
        public Visual.Asset AppearanceOverride { get; set; }
    }

    public class SpatialElement : Element
    {
        public SpatialElement(string name) : base(name) { }
    }

    public class RevitLinkInstance : Element
    {
        private readonly Document m_linkDocument;
        private readonly Transform m_transform;
        public RevitLinkInstance(string name, Document linkDocument, Transform transform) : base(name)
        {
            m_linkDocument = linkDocument;
            m_transform = transform;
        }
        public Document GetLinkDocument() => m_linkDocument;
        public Transform GetTotalTransform() => m_transform;
    }

    public class View : Element
    {
        private readonly Dictionary<ElementId, OverrideGraphicSettings> m_elementOverrides = new Dictionary<ElementId, OverrideGraphicSettings>();
        private readonly Dictionary<ElementId, OverrideGraphicSettings> m_categoryOverrides = new Dictionary<ElementId, OverrideGraphicSettings>();
        private readonly Dictionary<ElementId, OverrideGraphicSettings> m_filterOverrides = new Dictionary<ElementId, OverrideGraphicSettings>();

        public View(string name) : base(name) { }
        public ElementId ViewTemplateId { get; set; } = ElementId.InvalidElementId;
        public bool IsTemplate { get; set; }
        /// <summary>
        /// This always returns true here, whereas Revit returns false for views whose type does not
        /// allow graphic overrides.
        /// </summary>
        public bool AreGraphicsOverridesAllowed() => true;

        public OverrideGraphicSettings GetElementOverrides(ElementId id) => m_elementOverrides.TryGetValue(id, out var o) ? o : new OverrideGraphicSettings();
        public void SetElementOverrides(ElementId id, OverrideGraphicSettings o) { m_elementOverrides[id] = o; }
        public OverrideGraphicSettings GetCategoryOverrides(ElementId id) => m_categoryOverrides.TryGetValue(id, out var o) ? o : new OverrideGraphicSettings();
        public void SetCategoryOverrides(ElementId id, OverrideGraphicSettings o) { m_categoryOverrides[id] = o; }
        public ICollection<ElementId> GetFilters() => m_filterOverrides.Keys;
        public OverrideGraphicSettings GetFilterOverrides(ElementId id) => m_filterOverrides[id];
        public void SetFilterOverrides(ElementId id, OverrideGraphicSettings o) { m_filterOverrides[id] = o; }
    }

    public class View3D : View
    {
        public View3D(string name) : base(name) { }
        public bool IsPerspective { get; set; }
        public ViewOrientation3D Orientation { get; set; } = new ViewOrientation3D(new XYZ(0, 0, 10), new XYZ(0, 1, 0), new XYZ(0, 0, -1));
        public CameraInfo CameraInfo { get; set; } = new CameraInfo(false, 10, 20, 10);
        public bool IsSectionBoxActive { get; set; }
        public BoundingBoxXYZ SectionBox { get; set; }
        public ViewOrientation3D GetOrientation() => Orientation;
        public BoundingBoxXYZ GetSectionBox() => SectionBox;
    }

    public class ViewOrientation3D
    {
        public ViewOrientation3D(XYZ eyePosition, XYZ upDirection, XYZ forwardDirection)
        {
            EyePosition = eyePosition; UpDirection = upDirection; ForwardDirection = forwardDirection;
        }
        public XYZ EyePosition { get; }
        public XYZ UpDirection { get; }
        public XYZ ForwardDirection { get; }
    }

    public class CameraInfo
    {
        public CameraInfo(bool isPerspective, double targetDistance, double horizontalExtent, double verticalExtent)
        {
            IsPespective = isPerspective; TargetDistance = targetDistance; HorizontalExtent = horizontalExtent; VerticalExtent = verticalExtent;
        }
        public bool IsPespective { get; }
        public double TargetDistance { get; }
        public double HorizontalExtent { get; }
        public double VerticalExtent { get; }
    }

    /// <summary>A view filter: the categories it applies to and the elements it passes.</summary>
    public class ParameterFilterElement : Element
    {
        private readonly Func<Element, bool> m_passes;
        public ParameterFilterElement(string name, ICollection<ElementId> categories, Func<Element, bool> passes) : base(name)
        {
            Categories = categories;
            m_passes = passes;
        }
        public ICollection<ElementId> Categories { get; }
        public bool PassesFilter(Element element) => element.Category != null && Categories.Contains(element.Category.Id) && m_passes(element);
    }

    public class Color
    {
        private readonly bool m_isValid;
        public Color(byte red, byte green, byte blue) { Red = red; Green = green; Blue = blue; m_isValid = true; }
        private Color() { }
        public static Color InvalidColorValue { get; } = new Color();
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
        public bool IsValid => m_isValid;
        public override bool Equals(object obj) => obj is Color c && c.m_isValid == m_isValid && c.Red == Red && c.Green == Green && c.Blue == Blue;
        public override int GetHashCode() => (Red << 16) | (Green << 8) | Blue;
    }

    public class OverrideGraphicSettings
    {
        public bool IsSurfaceForegroundPatternVisible { get; } = true;
        public bool IsSurfaceBackgroundPatternVisible { get; } = true;
        public Color SurfaceForegroundPatternColor { get; private set; } = Color.InvalidColorValue;
        public Color SurfaceBackgroundPatternColor { get; } = Color.InvalidColorValue;
        public int Transparency { get; private set; }
        public OverrideGraphicSettings SetSurfaceForegroundPatternColor(Color color) { SurfaceForegroundPatternColor = color; return this; }
        /// <summary>
        /// There is no range check here, whereas Revit throws for a transparency outside 0 to 100.
        /// </summary>
        public OverrideGraphicSettings SetSurfaceTransparency(int transparency) { Transparency = transparency; return this; }
    }

    public class FilteredElementCollector : IEnumerable<Element>, IDisposable
    {
        private IEnumerable<Element> m_elements;
        /// <summary>
        /// Every element of the document is enumerated without any filter being needed. Revit
        /// throws when a collector that has no filter applied is iterated or asked for ids.
        /// </summary>
        public FilteredElementCollector(Document document) { m_elements = document.Elements; }
        public FilteredElementCollector OfClass(Type type) { m_elements = m_elements.Where(type.IsInstanceOfType); return this; }
        public FilteredElementCollector WhereElementIsNotElementType() { m_elements = m_elements.Where(e => !(e is ElementType)); return this; }
        public ICollection<ElementId> ToElementIds() => m_elements.Select(e => e.Id).ToList();
        public IEnumerator<Element> GetEnumerator() => m_elements.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }

    public static class SolidSolidCutUtils
    {
        public static ICollection<ElementId> GetCuttingSolids(Element element) => element.CuttingSolids;
    }

    public static class InstanceVoidCutUtils
    {
        public static ICollection<ElementId> GetCuttingVoidInstances(Element element) => element.CuttingVoidInstances;
    }

    #region Geometry

    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public static XYZ Zero { get; } = new XYZ(0, 0, 0);
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double this[int i] => i == 0 ? X : i == 1 ? Y : Z;
        public XYZ Add(XYZ o) => new XYZ(X + o.X, Y + o.Y, Z + o.Z);
        public XYZ Subtract(XYZ o) => new XYZ(X - o.X, Y - o.Y, Z - o.Z);
        public XYZ Multiply(double f) => new XYZ(X * f, Y * f, Z * f);
        public XYZ Divide(double f) => new XYZ(X / f, Y / f, Z / f);
        public double DotProduct(XYZ o) => X * o.X + Y * o.Y + Z * o.Z;
        public double GetLength() => Math.Sqrt(DotProduct(this));
        public XYZ Normalize() => Divide(GetLength());
        public static XYZ operator +(XYZ a, XYZ b) => a.Add(b);
        public static XYZ operator -(XYZ a, XYZ b) => a.Subtract(b);
        public static XYZ operator *(XYZ a, double f) => a.Multiply(f);
        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    public class UV
    {
        public UV(double u, double v) { U = u; V = v; }
        public double U { get; }
        public double V { get; }
    }

    public class Transform : IDisposable
    {
        public Transform(XYZ origin, XYZ basisX, XYZ basisY, XYZ basisZ) { Origin = origin; BasisX = basisX; BasisY = basisY; BasisZ = basisZ; }
        public static Transform Identity => new Transform(XYZ.Zero, new XYZ(1, 0, 0), new XYZ(0, 1, 0), new XYZ(0, 0, 1));
        public static Transform CreateTranslation(XYZ v) => new Transform(v, new XYZ(1, 0, 0), new XYZ(0, 1, 0), new XYZ(0, 0, 1));
        public static Transform CreateRotation(XYZ axis, double angle)
        {
            // Rotation about the Z axis: the only one a caller of this stand-in needs.
            double c = Math.Cos(angle), s = Math.Sin(angle);
            return new Transform(XYZ.Zero, new XYZ(c, s, 0), new XYZ(-s, c, 0), new XYZ(0, 0, 1));
        }
        public XYZ Origin { get; set; }
        public XYZ BasisX { get; }
        public XYZ BasisY { get; }
        public XYZ BasisZ { get; }
        public bool IsIdentity => Near(Origin, XYZ.Zero) && Near(BasisX, new XYZ(1, 0, 0)) && Near(BasisY, new XYZ(0, 1, 0)) && Near(BasisZ, new XYZ(0, 0, 1));
        public XYZ OfVector(XYZ v) => BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;
        public XYZ OfPoint(XYZ p) => Origin + OfVector(p);
        public Transform Multiply(Transform right) => new Transform(OfPoint(right.Origin), OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ));

        public Transform Inverse
        {
            get
            {
                XYZ a = BasisX, b = BasisY, c = BasisZ;
                double det = a.X * (b.Y * c.Z - c.Y * b.Z) - b.X * (a.Y * c.Z - c.Y * a.Z) + c.X * (a.Y * b.Z - b.Y * a.Z);
                XYZ ix = new XYZ(b.Y * c.Z - c.Y * b.Z, c.Y * a.Z - a.Y * c.Z, a.Y * b.Z - b.Y * a.Z).Divide(det);
                XYZ iy = new XYZ(c.X * b.Z - b.X * c.Z, a.X * c.Z - c.X * a.Z, b.X * a.Z - a.X * b.Z).Divide(det);
                XYZ iz = new XYZ(b.X * c.Y - c.X * b.Y, c.X * a.Y - a.X * c.Y, a.X * b.Y - b.X * a.Y).Divide(det);
                Transform linear = new Transform(XYZ.Zero, ix, iy, iz);
                linear.Origin = linear.OfVector(Origin).Multiply(-1);
                return linear;
            }
        }

        private static bool Near(XYZ a, XYZ b) => (a - b).GetLength() < 1e-9;
        public void Dispose() { }
    }

    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; } = XYZ.Zero;
        public XYZ Max { get; set; } = XYZ.Zero;
        public Transform Transform { get; set; } = Transform.Identity;
        public XYZ get_Bounds(int i) => i == 0 ? Min : Max;
        public void set_Bounds(int i, XYZ value) { if (i == 0) Min = value; else Max = value; }
    }

    public class Plane
    {
        private Plane(XYZ normal, XYZ origin) { Normal = normal; Origin = origin; }
        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);
        public XYZ Normal { get; }
        public XYZ Origin { get; }
    }

    public class Options
    {
        public bool ComputeReferences { get; set; }
        public bool IncludeNonVisibleObjects { get; set; }
        public View View { get; set; }
    }

    public abstract class GeometryObject
    {
        /// <summary>Stand-in: the points of this object, for bounding boxes.</summary>
        internal abstract IEnumerable<XYZ> GetPoints(Transform transform);
    }

    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> m_objects = new List<GeometryObject>();
        public void Add(GeometryObject obj) { m_objects.Add(obj); }
        public IEnumerator<GeometryObject> GetEnumerator() => m_objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        internal override IEnumerable<XYZ> GetPoints(Transform transform) => m_objects.SelectMany(o => o.GetPoints(transform));
    }

    public class GeometryInstance : GeometryObject
    {
        public GeometryInstance(ElementType symbol, Transform transform) { Symbol = symbol; Transform = transform; }
        public ElementType Symbol { get; }
        public Transform Transform { get; }
        public GeometryElement GetSymbolGeometry() => Symbol.Geometry;
        internal override IEnumerable<XYZ> GetPoints(Transform transform) => Symbol.Geometry.GetPoints(transform.Multiply(Transform));
    }

    public abstract class Curve : GeometryObject
    {
        public ElementId MaterialId { get; set; } = ElementId.InvalidElementId;
        public abstract bool IsBound { get; }
        public abstract double GetEndParameter(int index);
        public abstract XYZ Evaluate(double parameter, bool normalized);
        public abstract IList<XYZ> Tessellate();
    }

    public class Line : Curve
    {
        private readonly double m_length;
        private Line(XYZ origin, XYZ direction, double length) { Origin = origin; Direction = direction; m_length = length; }
        /// <summary>
        /// A zero-length line is not rejected here: Normalize divides by zero and the direction
        /// becomes NaN. Revit throws when a curve is shorter than its short-curve tolerance.
        /// </summary>
        public static Line CreateBound(XYZ start, XYZ end) => new Line(start, (end - start).Normalize(), (end - start).GetLength());
        public XYZ Origin { get; }
        public XYZ Direction { get; }
        public override bool IsBound => true;
        public override double GetEndParameter(int index) => index == 0 ? 0 : m_length;
        public override XYZ Evaluate(double parameter, bool normalized) => Origin + Direction * (normalized ? parameter * m_length : parameter);
        public override IList<XYZ> Tessellate() => new List<XYZ> { Evaluate(0, true), Evaluate(1, true) };
        internal override IEnumerable<XYZ> GetPoints(Transform transform) => Tessellate().Select(transform.OfPoint);
    }

    public class PolymeshFacet
    {
        public PolymeshFacet(int v1, int v2, int v3) { V1 = v1; V2 = v2; V3 = v3; }
        public int V1 { get; }
        public int V2 { get; }
        public int V3 { get; }
    }

    public class MeshTriangle
    {
        private readonly XYZ[] m_vertices;
        public MeshTriangle(XYZ a, XYZ b, XYZ c) { m_vertices = new[] { a, b, c }; }
        public XYZ get_Vertex(int i) => m_vertices[i];
    }

    /// <summary>A triangulated face: points, facets, and the normals and UVs the export hands on.</summary>
    public class Mesh : GeometryObject
    {
        public Mesh(IList<XYZ> vertices, IList<PolymeshFacet> facets, IList<XYZ> normals, DistributionOfNormals distribution, IList<UV> uvs)
        {
            Vertices = vertices; Facets = facets; Normals = normals; DistributionOfNormals = distribution; UVs = uvs;
        }
        public IList<XYZ> Vertices { get; }
        public IList<PolymeshFacet> Facets { get; }
        public IList<XYZ> Normals { get; }
        public IList<UV> UVs { get; }
        public DistributionOfNormals DistributionOfNormals { get; }
        public int NumTriangles => Facets.Count;
        public MeshTriangle get_Triangle(int i) => new MeshTriangle(Vertices[Facets[i].V1], Vertices[Facets[i].V2], Vertices[Facets[i].V3]);
        internal override IEnumerable<XYZ> GetPoints(Transform transform) => Vertices.Select(transform.OfPoint);
    }

    public class Face
    {
        private readonly Mesh m_mesh;
        public Face(Mesh mesh, ElementId materialElementId) { m_mesh = mesh; MaterialElementId = materialElementId; }
        public ElementId MaterialElementId { get; }
        public Mesh Triangulate() => m_mesh;
    }

    public class FaceArray
    {
        private readonly List<Face> m_faces = new List<Face>();
        public int Size => m_faces.Count;
        public Face this[int i] => m_faces[i];
        public void Append(Face face) { m_faces.Add(face); }
    }

    public class Solid : GeometryObject
    {
        public FaceArray Faces { get; } = new FaceArray();
        internal override IEnumerable<XYZ> GetPoints(Transform transform)
        {
            for (int i = 0; i < Faces.Size; i++)
                foreach (XYZ p in Faces[i].Triangulate().GetPoints(transform))
                    yield return p;
        }
    }

    #endregion

    #region Export

    public class PolymeshTopology
    {
        private readonly Mesh m_mesh;
        public PolymeshTopology(Mesh mesh) { m_mesh = mesh; }
        public IList<XYZ> GetPoints() => m_mesh.Vertices;
        public IList<PolymeshFacet> GetFacets() => m_mesh.Facets;
        public IList<UV> GetUVs() => m_mesh.UVs;
        public IList<XYZ> GetNormals() => m_mesh.Normals;
        public DistributionOfNormals DistributionOfNormals => m_mesh.DistributionOfNormals;
    }

    public class ViewNode
    {
        private readonly CameraInfo m_cameraInfo;
        public ViewNode(ElementId viewId, CameraInfo cameraInfo) { ViewId = viewId; m_cameraInfo = cameraInfo; }
        public ElementId ViewId { get; }
        public CameraInfo GetCameraInfo() => m_cameraInfo;
    }

    public class LinkNode
    {
        private readonly RevitLinkInstance m_link;
        public LinkNode(RevitLinkInstance link) { m_link = link; }
        public Document GetDocument() => m_link.GetLinkDocument();
        public Transform GetTransform() => m_link.GetTotalTransform();
    }

    public class SymbolGeometryId
    {
        public SymbolGeometryId(ElementType symbol) { SymbolId = symbol.Id; m_uniqueId = symbol.UniqueId; }
        private readonly string m_uniqueId;
        public ElementId SymbolId { get; }
        public string AsUniqueIdentifier() => m_uniqueId;
    }

    public class InstanceNode
    {
        private readonly GeometryInstance m_instance;
        public InstanceNode(GeometryInstance instance) { m_instance = instance; }
        public SymbolGeometryId GetSymbolGeometryId() => new SymbolGeometryId(m_instance.Symbol);
        public Transform GetTransform() => m_instance.Transform;
    }

    public class MaterialNode
    {
        public MaterialNode(ElementId materialId, Color color, double transparency, Visual.Asset appearance, Visual.Asset appearanceOverride)
        {
            MaterialId = materialId; Color = color; Transparency = transparency; m_appearance = appearance; m_override = appearanceOverride;
        }
        private readonly Visual.Asset m_appearance;
        private readonly Visual.Asset m_override;
        public ElementId MaterialId { get; }
        public Color Color { get; }
        public double Transparency { get; }
        public bool HasOverriddenAppearance => m_override != null;
        public Visual.Asset GetAppearance() => m_appearance;
        public Visual.Asset GetAppearanceOverride() => m_override;
    }

    public class FaceNode { }

    public class CurveNode
    {
        private readonly Curve m_curve;
        public CurveNode(Curve curve) { m_curve = curve; }
        public Curve GetCurve() => m_curve;
    }

    public class LightNode { }
    public class RPCNode { }
    public class PolylineNode { }
    public class PointNode { }
    public class LineSegment { }
    public class PolylineSegments { }
    public class TextNode { }

    public interface IModelExportContext
    {
        bool Start();
        void Finish();
        bool IsCanceled();
        RenderNodeAction OnViewBegin(ViewNode node);
        void OnViewEnd(ElementId elementId);
        RenderNodeAction OnElementBegin(ElementId elementId);
        void OnElementEnd(ElementId elementId);
        RenderNodeAction OnInstanceBegin(InstanceNode node);
        void OnInstanceEnd(InstanceNode node);
        RenderNodeAction OnLinkBegin(LinkNode node);
        void OnLinkEnd(LinkNode node);
        RenderNodeAction OnFaceBegin(FaceNode node);
        void OnFaceEnd(FaceNode node);
        void OnMaterial(MaterialNode node);
        void OnPolymesh(PolymeshTopology node);
        void OnLight(LightNode node);
        void OnRPC(RPCNode node);
        RenderNodeAction OnCurve(CurveNode node);
        RenderNodeAction OnPolyline(PolylineNode node);
        RenderNodeAction OnPoint(PointNode node);
        void OnLineSegment(LineSegment segment);
        void OnPolylineSegments(PolylineSegments segments);
        void OnText(TextNode node);
    }

    /// <summary>Walks a 3D view's elements and calls the context as Revit does.</summary>
    public class CustomExporter : IDisposable
    {
        private readonly IModelExportContext m_context;

        public CustomExporter(Document document, IModelExportContext context) { m_context = context; }

        /// <summary>
        /// Neither flag is read here, and curves are always passed to OnCurve. Revit calls the
        /// curve, polyline and point callbacks only when IncludeGeometricObjects is set.
        /// </summary>
        public bool IncludeGeometricObjects { get; set; }
        public bool ShouldStopOnError { get; set; }

        public void Export(View3D view)
        {
            if (!m_context.Start())
                return;
            ViewNode viewNode = new ViewNode(view.Id, view.CameraInfo);
            if (m_context.OnViewBegin(viewNode) == RenderNodeAction.Proceed)
                ExportDocument(view.Document);
            m_context.OnViewEnd(view.Id);
            m_context.Finish();
        }

        private void ExportDocument(Document document)
        {
            // Every element of the document is walked, with no check of what the view hides, crops
            // or filters out. Revit exports only what is visible in the view.
            foreach (Element element in document.Elements.ToList())
            {
                bool isLink = element is RevitLinkInstance;
                if (m_context.IsCanceled())
                    return;
                if (element is ElementType || element is View || element is Material || element is SpatialElement || (!isLink && !element.Geometry.Any()))
                    continue;
                if (m_context.OnElementBegin(element.Id) == RenderNodeAction.Proceed)
                {
                    if (isLink)
                    {
                        LinkNode linkNode = new LinkNode((RevitLinkInstance)element);
                        if (m_context.OnLinkBegin(linkNode) == RenderNodeAction.Proceed)
                            ExportDocument(linkNode.GetDocument());
                        m_context.OnLinkEnd(linkNode);
                    }
                    else
                    {
                        ExportGeometry(document, element.get_Geometry(new Options()));
                    }
                }
                m_context.OnElementEnd(element.Id);
            }
        }

        private void ExportGeometry(Document document, GeometryElement geometry)
        {
            foreach (GeometryObject obj in geometry)
            {
                if (obj is Solid solid)
                {
                    for (int i = 0; i < solid.Faces.Size; i++)
                    {
                        FaceNode faceNode = new FaceNode();
                        // OnMaterial is called for every face, before its OnFaceBegin, even when
                        // the material has not changed. Revit calls it only when the material in
                        // use changes.
                        m_context.OnMaterial(CreateMaterialNode(document, solid.Faces[i].MaterialElementId));
                        if (m_context.OnFaceBegin(faceNode) == RenderNodeAction.Proceed)
                            m_context.OnPolymesh(new PolymeshTopology(solid.Faces[i].Triangulate()));
                        m_context.OnFaceEnd(faceNode);
                    }
                }
                else if (obj is Curve curve)
                {
                    m_context.OnMaterial(CreateMaterialNode(document, curve.MaterialId));
                    m_context.OnCurve(new CurveNode(curve));
                }
                else if (obj is GeometryInstance instance)
                {
                    InstanceNode instanceNode = new InstanceNode(instance);
                    if (m_context.OnInstanceBegin(instanceNode) == RenderNodeAction.Proceed)
                        ExportGeometry(document, instance.GetSymbolGeometry());
                    m_context.OnInstanceEnd(instanceNode);
                }
            }
        }

        private static MaterialNode CreateMaterialNode(Document document, ElementId materialId)
        {
            if (document.GetElement(materialId) is Material material)
                return new MaterialNode(material.Id, material.Color, material.Transparency / 100.0, material.Appearance, material.AppearanceOverride);
            return new MaterialNode(ElementId.InvalidElementId, new Color(127, 127, 127), 0, null, null);
        }

        public void Dispose() { }
    }

    #endregion
}

namespace Autodesk.Revit.DB.Architecture
{
    public class Room : SpatialElement
    {
        public Room(string name) : base(name) { }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : SpatialElement
    {
        public Space(string name) : base(name) { }
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class ArgumentException : System.ArgumentException
    {
        public ArgumentException(string message) : base(message) { }
    }
}
