using System;
using System.Runtime.InteropServices;
using autodesk.cloudplatform.package;

namespace RVT2LMV
{
	/// <summary>
	/// Stack of instance tree nodes opened for links: the last one is the parent of the nodes being written.
	/// </summary>
	public unsafe struct DbFalsePtrStack
	{
		public InstanceTreeNode** m_items;
		public int m_count;
		public int m_capacity;
	}

	/// <summary>
	/// Node stacks of the exporter.
	/// </summary>
	public struct NodeStacks
	{
		public DbFalsePtrStack m_falsePtrsStack;
	}

	/// <summary>
	/// The native helpers of the exporter.
	/// </summary>
	public static unsafe class NativeInterop
	{
		/// <summary>
		/// The tessellation resolution of mesh primitives.
		/// </summary>
		public static float mesh_prim_d = 0.0025f;

		public static void mesh_prim_set_d__set(float d)
		{
			mesh_prim_d = d;
		}

		public static void AfxNodeStacks_Destruct(NodeStacks* nodeStacks)
		{
			Marshal.FreeHGlobal((IntPtr)nodeStacks->m_falsePtrsStack.m_items);
			*nodeStacks = default(NodeStacks);
		}

		public static void nodestacks_delete(NodeStacks* nodeStacks)
		{
			Marshal.FreeHGlobal((IntPtr)nodeStacks);
		}

		public static void DbFalsePtr_push_back(DbFalsePtrStack* stack, InstanceTreeNode* node)
		{
			if (stack->m_count == stack->m_capacity)
			{
				stack->m_capacity = Math.Max(4, stack->m_capacity * 2);
				IntPtr size = (IntPtr)(stack->m_capacity * sizeof(InstanceTreeNode*));
				stack->m_items = (InstanceTreeNode**)(stack->m_items == null ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal((IntPtr)stack->m_items, size));
			}
			stack->m_items[stack->m_count++] = node;
		}

		public static void DbFalsePtr_pop_back_all(DbFalsePtrStack* stack)
		{
			stack->m_count = 0;
		}

		public static void pcp_node_HandleEnt_Assign(InstanceTreeNode* node, ulong dbId)
		{
			node->SetDbId(dbId);
		}
	}
}
