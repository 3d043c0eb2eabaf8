// Stand-in for the package writer (autodesk.cloudplatform.package): a small working writer of the
// viewer package folder, in plain JSON of its own. geometry_N.json hold the meshes and lines (a new
// pack is begun once the one being written reaches packSize bytes of vertex and index data),
// materials.json the materials (their textures copied beside it), instancetree.json the nodes with
// their fragments, cameras.json the cameras and metadata.json the rest. Package and InstanceTreeNode
// are unmanaged structs, as the caller holds pointers to them; their state is behind a GCHandle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace autodesk.cloudplatform.package
{
    public unsafe struct Package
    {
        private IntPtr m_state;

        public enum CompressionLevel { None, Default }

        public static Package* Create(string folder, long packSize)
        {
            Package* package = (Package*)Marshal.AllocHGlobal(sizeof(Package));
            package->m_state = GCHandle.ToIntPtr(GCHandle.Alloc(new PackageWriter(folder, packSize)));
            return package;
        }

        public static void Destroy(Package* package)
        {
            GCHandle handle = GCHandle.FromIntPtr(package->m_state);
            ((PackageWriter)handle.Target).Release();
            handle.Free();
            Marshal.FreeHGlobal((IntPtr)package);
        }

        private PackageWriter Writer => (PackageWriter)GCHandle.FromIntPtr(m_state).Target;

        public string Folder => Writer.Folder;
        public InstanceTreeNode* Root => Writer.Root;

        /// <summary>Adds a triangle mesh; returns its geometry id.</summary>
        public uint AddMesh(float[] positions, float[] normals, float[] uvs, uint[] indices) =>
            Writer.AddGeometry(new { type = "mesh", positions, normals, uvs, indices }, positions.Length + normals.Length + uvs.Length + indices.Length);

        /// <summary>Adds line segments (pairs of indices into positions); returns their geometry id.</summary>
        public uint AddLines(float[] positions, uint[] indices) =>
            Writer.AddGeometry(new { type = "lines", positions, indices }, positions.Length + indices.Length);

        /// <summary>Adds a material; returns its index.</summary>
        public uint AddMaterial(string name, IDictionary<string, object> properties)
        {
            Writer.Materials.Add(new { name, properties });
            return (uint)Writer.Materials.Count - 1;
        }

        /// <summary>Copies a file into the package, unless it is there already; returns its name there.</summary>
        public string AddAsset(string sourcePath)
        {
            string name = Path.GetFileName(sourcePath);
            string target = Path.Combine(Writer.Folder, name);
            if (!string.Equals(Path.GetFullPath(sourcePath), Path.GetFullPath(target), StringComparison.Ordinal))
                File.Copy(sourcePath, target, true);
            return name;
        }

        public void SetMetadata(string key, object value) { Writer.Metadata[key] = value; }

        public void AddCamera(object camera) { Writer.Cameras.Add(camera); }

        public bool Save() => Writer.Save();
    }

    public unsafe struct InstanceTreeNode
    {
        private IntPtr m_state;

        public struct PathID { }

        internal static InstanceTreeNode* Create(PackageWriter writer, string name, double[] transform)
        {
            InstanceTreeNode* node = (InstanceTreeNode*)Marshal.AllocHGlobal(sizeof(InstanceTreeNode));
            node->m_state = GCHandle.ToIntPtr(GCHandle.Alloc(new NodeData { Writer = writer, name = name, transform = transform }));
            writer.Nodes.Add((IntPtr)node);
            return node;
        }

        internal NodeData Data => (NodeData)GCHandle.FromIntPtr(m_state).Target;

        internal void Free()
        {
            GCHandle.FromIntPtr(m_state).Free();
        }

        /// <summary>Adds a child node, with its transform relative to this node (null for none).</summary>
        public InstanceTreeNode* AddChild(string name, double[] transform)
        {
            InstanceTreeNode* child = Create(Data.Writer, name, transform);
            Data.children.Add(child->Data);
            return child;
        }

        public void SetUniqueId(string uniqueId) { Data.uniqueId = uniqueId; }

        /// <summary>Links the node to its entity in the property database.</summary>
        public void SetDbId(ulong dbId) { Data.dbId = dbId; }

        /// <summary>Places a geometry with a material, in the node's space (transform null for none).</summary>
        public void AddFragment(uint geometryId, uint materialId, double[] transform)
        {
            Data.fragments.Add(new { geometry = geometryId, material = materialId, transform });
        }
    }

    internal class NodeData
    {
        [JsonIgnore] public PackageWriter Writer;
        public string name;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string uniqueId;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public ulong? dbId;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public double[] transform;
        public List<object> fragments = new List<object>();
        public List<NodeData> children = new List<NodeData>();
    }

    internal unsafe class PackageWriter
    {
        private readonly long m_packSize;
        private List<object> m_pack = new List<object>();
        private long m_packBytes;
        private int m_packCount;
        private uint m_geometryCount;

        public PackageWriter(string folder, long packSize)
        {
            Folder = folder;
            m_packSize = packSize;
            Directory.CreateDirectory(folder);
            Root = InstanceTreeNode.Create(this, "root", null);
        }

        public string Folder { get; }
        public InstanceTreeNode* Root { get; }
        public List<IntPtr> Nodes { get; } = new List<IntPtr>();
        public List<object> Materials { get; } = new List<object>();
        public List<object> Cameras { get; } = new List<object>();
        public Dictionary<string, object> Metadata { get; } = new Dictionary<string, object>();

        public uint AddGeometry(object geometry, long valueCount)
        {
            if (m_packBytes >= m_packSize && m_pack.Count > 0)
                WritePack();
            m_pack.Add(new { id = m_geometryCount, pack = m_packCount, geometry });
            m_packBytes += valueCount * 4;
            return m_geometryCount++;
        }

        private void WritePack()
        {
            Write(string.Format("geometry_{0}.json", m_packCount++), m_pack);
            m_pack = new List<object>();
            m_packBytes = 0;
        }

        public bool Save()
        {
            if (m_pack.Count > 0)
                WritePack();
            Write("instancetree.json", Root->Data);
            Write("materials.json", Materials);
            Write("cameras.json", Cameras);
            Write("metadata.json", Metadata);
            return true;
        }

        private void Write(string name, object value)
        {
            File.WriteAllText(Path.Combine(Folder, name), JsonConvert.SerializeObject(value, Formatting.Indented));
        }

        public void Release()
        {
            foreach (IntPtr node in Nodes)
            {
                ((InstanceTreeNode*)node)->Free();
                Marshal.FreeHGlobal(node);
            }
            Nodes.Clear();
        }
    }

    public struct AssetEntry { }
    public struct CameraDefinition { }
    public struct CameraDefinitionWriterStream { }
    public struct CustomNumberProperty { }
    public struct GeometryWriterStream { }
    public struct ICameraDefinition { public enum Projection { Perspective, Orthographic } }
    public struct IReadFileMap { }
    public struct InstanceTreeWriterStream { }
    public struct MaterialWriterStream { }
    public struct Metadata { }
    public struct SimpleMaterial
    {
        public struct Color { }
        public enum ColorType { Diffuse }
        public enum ScalarType { Transparency }
    }
    public struct fh { }
}
