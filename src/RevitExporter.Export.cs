using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using ExtractorToolkitInterop;
using autodesk.cloudplatform.package;
using AccumulativeLogTimer = Autodesk.ExtractorUtility.Log.AccumulativeLogTimer;

namespace RVT2LMV
{
	public partial class RevitExporter
	{
		/// <summary>
		/// The collections start empty. The node stacks live in unmanaged memory, zeroed so the
		/// link stack starts with no items and a null buffer.
		/// </summary>
		public unsafe RevitExporter(string packagePath, IDbManager dbManager)
		{
			m_rootDir = packagePath;
			m_dbManager = dbManager;
			m_messages = new List<GeometryNodeMessage>();
			m_linkedDocs = new Stack<Document>();
			m_links = new Stack<RevitLinkInstance>();
			m_instanceGeometries = new Stack<InstanceGeometry>();
			m_symbols = new Dictionary<string, SharedSymbolData>();
			m_symbolGeometry = new Dictionary<string, SymbolGeometry>();
			// The box starts inverted, with min at +MaxValue and max at -MaxValue, so the first
			// ExtendBy sets it.
			m_sceneBboxMin = new Float3(float.MaxValue, float.MaxValue, float.MaxValue);
			m_sceneBboxMax = new Float3(-float.MaxValue, -float.MaxValue, -float.MaxValue);
			// The resolution in effect at construction is kept for this exporter.
			m_defaultResabs = NativeInterop.MeshResolution;

			m_nodeStacks = (NodeStacks*)Marshal.AllocHGlobal(sizeof(NodeStacks));
			*m_nodeStacks = default(NodeStacks);
		}

		/// <summary>
		/// Export the elements of the view into the package at packagePath.
		/// </summary>
		public unsafe void Export(Document doc, ElementId viewId, string rvtInputPath, string packagePath, View3DInformation viewInformation, int packSize, bool isUseSimpleMaterials)
		{
			m_doc = doc;
			// viewId must name a 3D view, otherwise the cast gives null and the next line throws.
			m_view = doc.GetElement(viewId) as View3D;
			m_viewUniqueId = m_view.UniqueId;
			m_isMasterView = viewInformation.IsMasterView;
			m_isSectionBoxEnabled = m_view.IsSectionBoxActive;
			// The section box is read only when it is active and stays null otherwise.
			// IsBoundingBoxIntersectWithSectionBox depends on it.
			m_sectionBox = m_isSectionBoxEnabled ? m_view.GetSectionBox() : null;

			// Created before the try. The finally disposes the material manager and destroys the
			// package even when the export throws.
			m_package = Package.Create(packagePath, packSize);
			m_treeRoot = m_package->Root;
			try
			{
				m_matManager = new MaterialManager(m_package, packagePath);
				m_matManager.setIsUsingSimpleMaterials(isUseSimpleMaterials);
				m_matManager.Initialize(doc, m_view);

				using (CustomExporter exporter = new CustomExporter(doc, this))
				{
					exporter.IncludeGeometricObjects = true;
					// An error in one element does not stop the export of the rest.
					exporter.ShouldStopOnError = false;
					exporter.Export(m_view);
				}

				ExportSpatialElements(m_view);

				m_package->SetMetadata("source", rvtInputPath);
				string unit;
				// Units are written only for length units found in the map.
				if (m_rvtLmvUnitMap.TryGetValue(doc.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId(), out unit))
					m_package->SetMetadata("units", unit);
				// Written only if at least one fragment extended the box.
				if (m_isSceneBboxInitialized)
					m_package->SetMetadata("boundingBox", new { min = ToArray(m_sceneBboxMin), max = ToArray(m_sceneBboxMax) });
				m_package->SetMetadata("messages", m_messages.ToList());
				if (m_camera != null)
				{
					m_package->AddCamera(new
					{
						isPerspective = m_camera.IsPerspective,
						position = ToArray(m_camera.CameraPosition),
						targetDistance = m_camera.TargetDistance,
						fov = m_camera.FOV,
						forward = ToArray(m_camera.ForwardDirection),
						up = ToArray(m_camera.UpDirection),
						aspectRatio = m_camera.AspectRatio,
						orthoHeight = m_camera.OrthoHeight
					});
				}
				// Must run before Package.Destroy in the finally.
				m_package->Save();
			}
			finally
			{
				if (m_matManager != null)
					m_matManager.Dispose();
				Package.Destroy(m_package);
				m_package = null;
				m_treeRoot = null;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The method called at the end of the export.
		/// </summary>
		public virtual void Finish()
		{
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::Finish"))
			{
				if (m_dbManager != null)
				{
					m_dbManager.CommitTransaction();
				}

				Log.Info("Finish exporting geometry.");
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// This method is called at the beginning of the export of a view.
		/// </summary>
		/// <param name="node">The view node.</param>
		/// <returns>Returns whether Revit should export the elements of the view.</returns>
		public virtual RenderNodeAction OnViewBegin(ViewNode node)
		{
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnViewBegin"))
			{
				AddCamera(node);
				Log.DebugFormat("RVT2LMV::RevitExporter::OnViewBegin {0}", node.ViewId);
			}
			GC.KeepAlive(this);
			return RenderNodeAction.Proceed;
		}

		/// <summary>
		/// This method is called at the beginning of the export of a link.
		/// The elements of the linked document hang under a node of the link, which has the link's transform.
		/// </summary>
		/// <param name="node">The link node.</param>
		/// <returns>Returns whether Revit should export the elements of the link.</returns>
		public virtual unsafe RenderNodeAction OnLinkBegin(LinkNode node)
		{
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnLinkBegin"))
			{
				m_linkedDocs.Push(node.GetDocument());
				m_instanceGeometries.Push(m_currentInstanceGeometry);

				// The link node is created under the current parent, so nested links nest in the
				// tree. Pushing it makes it the parent of the linked elements.
				InstanceTreeNode* pLinkNode = GetCurrentParentNode()->AddChild(m_currElem.Name, ToArray(node.GetTransform()));
				NativeInterop.PushNode(&m_nodeStacks->m_linkNodes, pLinkNode);

				Log.DebugFormat("RVT2LMV::RevitExporter::OnLinkBegin of document {0}", node.GetDocument().PathName);
			}
			GC.KeepAlive(this);
			return RenderNodeAction.Proceed;
		}

		/// <summary>
		/// Cache the points of a curve on the current instance geometry, under the current material,
		/// or the default line material when the curve has none.
		/// </summary>
		private void CacheCurve(Curve curve)
		{
			int materialIndex = m_matManager.currentIndex;
			// Curves under the default 3D material take the green line material instead.
			if (materialIndex == m_matManager.defaultColorIndexFor3D)
				materialIndex = m_matManager.defaultIndexForLineWithoutMaterial;

			m_currentInstanceGeometry.AddCurvePntsList((uint)materialIndex, curve.Tessellate());
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Whether the box crosses a face of the section box; false when it lies wholly inside or outside.
		/// </summary>
		private bool IsBoundingBoxIntersectWithSectionBox(BoundingBoxXYZ bb)
		{
			// Work in the section box's own space, where its faces are axis-aligned.
			BoundingBoxXYZ localSectionBox = new BoundingBoxXYZ();
			localSectionBox.Min = m_sectionBox.Min;
			localSectionBox.Max = m_sectionBox.Max;
			Transform toSectionBox = m_sectionBox.Transform.Inverse;
			// Transforming the corners is valid because the section box is a box in its own space.
			// The corners of bb may no longer be axis-aligned there.
			IList<XYZ> corners = GetCorners(bb).Select(c => toSectionBox.OfPoint(c)).ToList();

			// The tolerance is 1e-9 on each side, so corners on a face count as inside.
			if (corners.All(c => IsInside(localSectionBox, c, -1)))
				return false;

			// Each pair differs in one bit of the corner index, so each pair is one of the box's
			// 12 edges.
			int[,] edges = { { 0, 1 }, { 2, 3 }, { 4, 5 }, { 6, 7 }, { 0, 2 }, { 1, 3 }, { 4, 6 }, { 5, 7 }, { 0, 4 }, { 1, 5 }, { 2, 6 }, { 3, 7 } };
			for (int dim = 0; dim < 3; dim++)
			{
				for (int idx = 0; idx < 2; idx++)
				{
					Plane face = Module1.GetBoundingBoxFacePlane(localSectionBox, dim, idx);
					for (int e = 0; e < edges.GetLength(0); e++)
					{
						// An edge point on a face's plane that lies within the face's extent,
						// ignoring the face's own axis, means the box crosses that face.
						XYZ point = Module1.IntersectPlaneWithLine(face, Line.CreateBound(corners[edges[e, 0]], corners[edges[e, 1]]));
						if (point != null && IsInside(localSectionBox, point, dim))
							return true;
					}
				}
			}

			// A box around the whole section box crosses all of its faces.
			return IsInside(bb, Module1.GetBoundingBoxCenter(m_sectionBox), -1);
		}

		/// <summary>
		/// Whether the point lies in the axis-aligned box, leaving out the dimension skipDim.
		/// </summary>
		private static bool IsInside(BoundingBoxXYZ box, XYZ point, int skipDim)
		{
			for (int dim = 0; dim < 3; dim++)
			{
				// A skipDim of -1 checks all three axes.
				if (dim != skipDim && (point[dim] < box.Min[dim] - 1e-9 || point[dim] > box.Max[dim] + 1e-9))
					return false;
			}
			return true;
		}

		private static IList<XYZ> GetCorners(BoundingBoxXYZ box)
		{
			List<XYZ> corners = new List<XYZ>();
			for (int i = 0; i < 8; i++)
				corners.Add(new XYZ((i & 4) == 0 ? box.Min.X : box.Max.X, (i & 2) == 0 ? box.Min.Y : box.Max.Y, (i & 1) == 0 ? box.Min.Z : box.Max.Z));
			return corners;
		}

		/// <summary>
		/// Write an element's node into the instance tree, with the fragments of its geometry and of its sub-instances.
		/// </summary>
		private unsafe void WriteInstanceGeometryIntoLMV(Element elem, InstanceGeometry instanceGeometry)
		{
			InstanceTreeNode* pNode = GetCurrentParentNode()->AddChild(elem.Name, null);
			pNode->SetUniqueId(instanceGeometry.UniqueId);
			LinkGNodeToPropertyDb(elem, pNode);

			// The transform of the links the element is seen through, for the scene bounding box.
			Transform linkTransform = m_links.Reverse().Aggregate(Transform.Identity, (t, link) => t.Multiply(link.GetTotalTransform()));
			// Fragment transforms start from identity and are relative to the node. The link
			// transform is used only for the world box.
			WriteInstanceGeometry(pNode, instanceGeometry, Transform.Identity, linkTransform);
			GC.KeepAlive(this);
		}

		private unsafe void WriteInstanceGeometry(InstanceTreeNode* pNode, InstanceGeometry instanceGeometry, Transform parentTransform, Transform linkTransform)
		{
			// Transforms compose as parent × own, and a null own transform means the parent's. An
			// identity transform is written as null.
			Transform transform = instanceGeometry.Transform == null ? parentTransform : parentTransform.Multiply(instanceGeometry.Transform);
			double[] fragmentTransform = transform.IsIdentity ? null : ToArray(transform);
			Transform worldTransform = linkTransform.Multiply(transform);

			// A symbol's meshes are written once and shared by its instances, unless the element is cut.
			bool isShared = !string.IsNullOrEmpty(instanceGeometry.SymbolUniqueId) && !m_isCurrentElementCut;
			SharedSymbolData symbolData = null;
			if (isShared && !m_symbols.TryGetValue(instanceGeometry.SymbolUniqueId, out symbolData))
			{
				symbolData = new SharedSymbolData(instanceGeometry.SymbolUniqueId);
				m_symbols[instanceGeometry.SymbolUniqueId] = symbolData;
			}

			foreach (KeyValuePair<uint, TriMesh> mesh in instanceGeometry.Geometry)
			{
				IList<GeometryData> geometries;
				// Geometry is shared per symbol and per material index, so it is written once per
				// pair.
				if (!isShared || !symbolData.GeoData.TryGetValue((int)mesh.Key, out geometries))
				{
					geometries = WriteMeshes(mesh.Value);
					if (isShared)
					{
						foreach (GeometryData geometry in geometries)
							symbolData.AddGeometryData((int)mesh.Key, geometry);
					}
				}
				foreach (GeometryData geometry in geometries)
					WriteFragment(pNode, geometry, mesh.Key, fragmentTransform, worldTransform);
			}

			foreach (KeyValuePair<uint, IList<IList<XYZ>>> curves in instanceGeometry.CurvesList)
			{
				List<XYZ> points = new List<XYZ>();
				List<uint> indices = new List<uint>();
				foreach (IList<XYZ> curve in curves.Value)
				{
					// A polyline of n points gives n - 1 segments, offset by the points already
					// added. For example, 3 points after 4 give (4,5) and (5,6). A single point
					// adds no segment.
					for (int i = 1; i < curve.Count; i++)
						indices.AddRange(new[] { (uint)(points.Count + i - 1), (uint)(points.Count + i) });
					points.AddRange(curve);
				}
				uint geometryId = m_package->AddLines(ToFloats(points), indices.ToArray());
				WriteFragment(pNode, new GeometryData(geometryId.ToString(), GetBox(points)), curves.Key, fragmentTransform, worldTransform);
			}

			SpatialTriMesh spatialMesh = instanceGeometry.SpatialMesh;
			if (spatialMesh != null && spatialMesh.IsValid())
			{
				// Spatial meshes have no normals or UVs and always use the default 3D material.
				GeometryData geometry = WriteMesh(spatialMesh.vertices, new List<Double3>(), new List<ExtractorToolkitInterop.UV>(), spatialMesh.facets);
				WriteFragment(pNode, geometry, (uint)m_matManager.defaultColorIndexFor3D, fragmentTransform, worldTransform);
			}

			foreach (InstanceGeometry subInstance in instanceGeometry.SubInstances)
				WriteInstanceGeometry(pNode, subInstance, transform, linkTransform);
		}

		/// <summary>
		/// Write a mesh: one of more than MaxMeshIndexSize vertices is written in parts.
		/// </summary>
		private IList<GeometryData> WriteMeshes(TriMesh mesh)
		{
			IList<Double3> vertices = mesh.GetVertices(), normals = mesh.GetNormals();
			IList<ExtractorToolkitInterop.UV> uvs = mesh.GetUvs();
			IList<Int3> facets = mesh.GetFacets();
			List<GeometryData> geometries = new List<GeometryData>();
			// Each part renumbers its vertices from 0. A facet is taken only while count + 3 <=
			// MaxMeshIndexSize, so a part stays within the limit even if all three vertices are
			// new. With a limit of 6, facets (0,1,2), (2,3,4) and (5,6,7) split after the second
			// facet.
			for (int start = 0; start < facets.Count;)
			{
				Dictionary<int, int> partIndices = new Dictionary<int, int>();
				List<Int3> partFacets = new List<Int3>();
				Func<int, int> index = i => partIndices.ContainsKey(i) ? partIndices[i] : (partIndices[i] = partIndices.Count);
				while (start < facets.Count && partIndices.Count + 3 <= MaxMeshIndexSize)
				{
					Int3 facet = facets[start++];
					partFacets.Add(new Int3(index(facet.A), index(facet.B), index(facet.C)));
				}
				// Position n in the part holds the original vertex points[n].
				IList<int> points = partIndices.OrderBy(p => p.Value).Select(p => p.Key).ToList();
				// Normals and UVs are indexed by vertex, so they must have an entry for every
				// vertex.
				geometries.Add(WriteMesh(points.Select(i => new XYZ(vertices[i].X, vertices[i].Y, vertices[i].Z)).ToList(), points.Select(i => normals[i]).ToList(), points.Select(i => uvs[i]).ToList(), partFacets));
			}
			return geometries;
		}

		private unsafe GeometryData WriteMesh(IList<XYZ> vertices, IList<Double3> normals, IList<ExtractorToolkitInterop.UV> uvs, IList<Int3> facets)
		{
			uint geometryId = m_package->AddMesh(
				ToFloats(vertices),
				normals.SelectMany(n => new[] { (float)n.X, (float)n.Y, (float)n.Z }).ToArray(),
				uvs.SelectMany(uv => new[] { (float)uv.U, (float)uv.V }).ToArray(),
				facets.SelectMany(f => new[] { (uint)f.A, (uint)f.B, (uint)f.C }).ToArray());
			return new GeometryData(geometryId.ToString(), GetBox(vertices));
		}

		private unsafe void WriteFragment(InstanceTreeNode* pNode, GeometryData geometry, uint materialIndex, double[] fragmentTransform, Transform worldTransform)
		{
			// geometry.Name holds the package geometry id as decimal text.
			pNode->AddFragment(uint.Parse(geometry.Name), materialIndex, fragmentTransform);

			BoundingBoxXYZ box = new BoundingBoxXYZ();
			box.Min = new XYZ(geometry.BoundingBox.Key.Get(0), geometry.BoundingBox.Key.Get(1), geometry.BoundingBox.Key.Get(2));
			box.Max = new XYZ(geometry.BoundingBox.Value.Get(0), geometry.BoundingBox.Value.Get(1), geometry.BoundingBox.Value.Get(2));
			// All 8 corners are transformed, so a rotated box is still enclosed in the scene box.
			KeyValuePair<Float3, Float3> worldBox = GetBox(GetCorners(box).Select(c => worldTransform.OfPoint(c)).ToList());
			ExtendBy(worldBox.Key, worldBox.Value);
		}

		/// <summary>
		/// The parent of the nodes being written: the node of the current link, else the root.
		/// </summary>
		private unsafe InstanceTreeNode* GetCurrentParentNode()
		{
			NodeStack* stack = &m_nodeStacks->m_linkNodes;
			// The innermost open link's node is the parent, or the root when no link is open.
			return stack->m_count > 0 ? stack->m_items[stack->m_count - 1] : m_treeRoot;
		}

		/// <summary>
		/// points must be non-empty, because Min and Max throw on an empty sequence.
		/// </summary>
		private static KeyValuePair<Float3, Float3> GetBox(IList<XYZ> points)
		{
			return new KeyValuePair<Float3, Float3>(
				new Float3((float)points.Min(p => p.X), (float)points.Min(p => p.Y), (float)points.Min(p => p.Z)),
				new Float3((float)points.Max(p => p.X), (float)points.Max(p => p.Y), (float)points.Max(p => p.Z)));
		}

		private static float[] ToFloats(IList<XYZ> points)
		{
			return points.SelectMany(p => new[] { (float)p.X, (float)p.Y, (float)p.Z }).ToArray();
		}

		private static float[] ToArray(Float3 value)
		{
			return new[] { value.Get(0), value.Get(1), value.Get(2) };
		}

		/// <summary>
		/// A transform as 12 numbers: the X, Y and Z basis vectors, then the origin.
		/// </summary>
		private static double[] ToArray(Transform transform)
		{
			// For example, the identity gives 1,0,0, 0,1,0, 0,0,1, 0,0,0.
			return new[] { transform.BasisX, transform.BasisY, transform.BasisZ, transform.Origin }.SelectMany(v => new[] { v.X, v.Y, v.Z }).ToArray();
		}
	}
}
