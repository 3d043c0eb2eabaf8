// Stand-in for ExtractorToolkitInterop, the extractor toolkit's managed types: vectors, colours,
// the property-database accessor the caller hands in, view and camera information, messages.
namespace ExtractorToolkitInterop
{
    public struct Double3
    {
        public Double3(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public class Float3
    {
        private readonly float[] m_values = new float[3];
        public Float3() { }
        public Float3(float x, float y, float z) { Set(x, y, z); }
        public float Get(int index) => m_values[index];
        public void Set(float x, float y, float z) { m_values[0] = x; m_values[1] = y; m_values[2] = z; }
    }

    public struct UV
    {
        public UV(double u, double v) { U = u; V = v; }
        public double U { get; }
        public double V { get; }
    }

    public struct Int3
    {
        public Int3(int a, int b, int c) { A = a; B = b; C = c; }
        public int A { get; }
        public int B { get; }
        public int C { get; }
    }

    public struct Color
    {
        public Color(float r, float g, float b, float a) { R = r; G = g; B = b; A = a; }
        public float R { get; }
        public float G { get; }
        public float B { get; }
        public float A { get; }
    }

    /// <summary>The property database of the extraction, handed in by the caller.</summary>
    public interface IDbManager
    {
        void BeginTransaction();
        void CommitTransaction();
        long FindEntityId(string uniqueId);
        void AddViewableToElement(string viewUniqueId, string elementUniqueId);
    }

    public class View3DInformation
    {
        public View3DInformation(string name, bool isMasterView) { Name = name; IsMasterView = isMasterView; }
        public string Name { get; }
        public bool IsMasterView { get; }
    }

    public class CameraInformation
    {
        public bool IsPerspective { get; set; }
        public Float3 CameraPosition { get; } = new Float3();
        public float TargetDistance { get; set; }
        public float FOV { get; set; }
        public Float3 ForwardDirection { get; } = new Float3();
        public Float3 UpDirection { get; } = new Float3();
        public float AspectRatio { get; set; }
        public float OrthoHeight { get; set; }
    }

    public enum GeometryNodeMessageType { GEOMETRY_NODE_MESSAGE_RVT_ERROR }

    public enum ErrorCodes { Unknown }

    public class GeometryNodeMessage
    {
        public GeometryNodeMessage(GeometryNodeMessageType type, ErrorCodes code, string nodeId, string message)
        {
            Type = type; Code = code; NodeId = nodeId; Message = message;
        }
        public GeometryNodeMessageType Type { get; }
        public ErrorCodes Code { get; }
        public string NodeId { get; }
        public string Message { get; }
    }
}
