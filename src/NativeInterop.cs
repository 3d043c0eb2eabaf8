using System;
using System.Runtime.InteropServices;
using autodesk.cloudplatform.package;

namespace RVT2LMV
{
	/// <summary>
	/// Stack of instance tree nodes opened for links: the last one is the parent of the nodes being written.
	/// </summary>
	public unsafe struct NodeStack
	{
		/// <summary>
		/// Unmanaged buffer from AllocHGlobal. It is null until the first push, and m_count entries
		/// are in use.
		/// </summary>
		public InstanceTreeNode** m_items;
		public int m_count;
		public int m_capacity;
	}

	/// <summary>
	/// Node stacks of the exporter.
	/// </summary>
	public struct NodeStacks
	{
		public NodeStack m_linkNodes;
	}

	/// <summary>
	/// The native helpers of the exporter.
	/// </summary>
	public static unsafe class NativeInterop
	{
		/// <summary>
		/// The tessellation resolution of mesh primitives.
		/// </summary>
		public static float MeshResolution = 0.0025f;

		/// <summary>
		/// The exporter reads MeshResolution in its constructor, so this must be called before
		/// constructing an exporter to take effect.
		/// </summary>
		public static void SetMeshResolution(float resolution)
		{
			MeshResolution = resolution;
		}

		/// <summary>
		/// Frees only the items buffer and zeroes the struct. The struct itself is freed by
		/// DeleteNodeStacks, so this must run first.
		/// </summary>
		public static void DestructNodeStacks(NodeStacks* nodeStacks)
		{
			Marshal.FreeHGlobal((IntPtr)nodeStacks->m_linkNodes.m_items);
			*nodeStacks = default(NodeStacks);
		}

		public static void DeleteNodeStacks(NodeStacks* nodeStacks)
		{
			Marshal.FreeHGlobal((IntPtr)nodeStacks);
		}

		public static void PushNode(NodeStack* stack, InstanceTreeNode* node)
		{
			if (stack->m_count == stack->m_capacity)
			{
				// Capacity grows 0, 4, 8, 16. ReAllocHGlobal keeps the existing entries.
				stack->m_capacity = Math.Max(4, stack->m_capacity * 2);
				IntPtr size = (IntPtr)(stack->m_capacity * sizeof(InstanceTreeNode*));
				stack->m_items = (InstanceTreeNode**)(stack->m_items == null ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal((IntPtr)stack->m_items, size));
			}
			stack->m_items[stack->m_count++] = node;
		}

		public static void PopAllNodes(NodeStack* stack)
		{
			// The buffer is kept for reuse and the nodes themselves are untouched.
			stack->m_count = 0;
		}

		public static void SetNodeDbId(InstanceTreeNode* node, ulong dbId)
		{
			node->SetDbId(dbId);
		}
	}
}
