using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ExtractorToolkitInterop;
using Autodesk.ExtractorUtility;
using System.Runtime.InteropServices;
using System.Xml;
using log4net;
using autodesk.cloudplatform.package;
using AccumulativeLogTimer = Autodesk.ExtractorUtility.Log.AccumulativeLogTimer;

namespace RVT2LMV
{
	/// <summary>
	/// This class provides callback functions to get Revit geometry.
	/// </summary>
	public partial class RevitExporter : IModelExportContext, IDisposable
	{
		/// <summary>
		/// 65535 is the largest index an unsigned 16-bit value can hold.
		/// </summary>
		private static uint MaxMeshIndexSize = ushort.MaxValue;

		/// <summary>
		/// Whether process is canceled
		/// </summary>
		private bool m_canceled;

		/// <summary>
		/// Whether it is the master view
		/// </summary>
		private bool m_isMasterView;

		private int m_index;

		/// <summary>
		/// A list of messages.
		/// </summary>
		private IList<GeometryNodeMessage> m_messages;

		/// <summary>
		/// Node tree in LMV.
		/// </summary>
		private unsafe Package* m_package;

		/// <summary>
		/// Node tree root.
		/// </summary>
		private unsafe InstanceTreeNode* m_treeRoot;

		/// <summary>
		/// Current node in the hierarchy.
		/// </summary>
		private unsafe InstanceTreeNode* m_nextNode;

		/// <summary>
		/// Manage material nodes.
		/// </summary>
		private MaterialManager m_matManager;

		/// <summary>
		/// Manage node stacks
		/// </summary>
		private unsafe NodeStacks* m_nodeStacks;

		/// <summary>
		/// Default dimension of resolution settings
		/// </summary>
		private float m_defaultResabs;

		/// <summary>
		/// The host document, used whenever no linked document is on the stack.
		/// </summary>
		private Document m_doc;

		/// <summary>
		/// The view containing the data to be extracted
		/// </summary>
		private View3D m_view;

		/// <summary>
		/// The unique ID of the view
		/// </summary>
		private string m_viewUniqueId;

		/// <summary>
		/// Element to be rendered
		/// </summary>
		private Element m_currElem;

		/// <summary>
		/// Convert Revit Document's unit identifier string to LMV's unit identifier string
		/// </summary>
		private static Dictionary<ForgeTypeId, string> m_rvtLmvUnitMap = new Dictionary<ForgeTypeId, string>();


		#region Section box

		private BoundingBoxXYZ m_sectionBox;

		private int m_cuttingElementIndex = 0;

		/// <summary>
		/// When false, the cut test skips the bounding-box check against the section box.
		/// </summary>
		bool m_isSectionBoxEnabled;

		/// <summary>
		/// Set for each element in OnElementBegin. When true, the symbol cache is neither read nor
		/// written.
		/// </summary>
		bool m_isCurrentElementCut;

		#endregion

		#region Camera

		/// <summary>
		/// Camera Information
		/// </summary>
		private CameraInformation m_camera;

		#endregion

		#region BoundingBox

		/// <summary>
		/// SceneBoundingBox minimum point
		/// </summary>
		private Float3 m_sceneBboxMin;
		/// <summary>
		/// SceneBoundingBox maximum point
		/// </summary>
		private Float3 m_sceneBboxMax;
		/// <summary>
		/// Whether the SceneBoundingBox is initialized
		/// </summary>
		private bool m_isSceneBboxInitialized;

		#endregion

		#region Links

		// Stack of link instances, the last item is the parent of current link.
		// This is used for calculation globally unique id of element in a linked document.
		// An unlinked Revit model may have multiple Revit links, so a stack is needed.
		// For example there may be documents: doc(level0) -> link a(level1) -> link a b(level2)
		private Stack<Document> m_linkedDocs;

		/// <summary>
		/// Stacks that keeps link instances for current element.
		/// </summary>
		private Stack<RevitLinkInstance> m_links;

		/// <summary>
		/// Keep InstanceGeometry update after link end
		/// </summary>
		Stack<InstanceGeometry> m_instanceGeometries;

		#endregion

		#region Geometry

		/// <summary>
		/// The current node of the instance tree. It moves down in OnInstanceBegin, up in
		/// OnInstanceEnd, and is restored in OnLinkEnd.
		/// </summary>
		private InstanceGeometry m_currentInstanceGeometry;

		private IDictionary<string, SharedSymbolData> m_symbols;

		/// <summary>
		/// Stores unique symbols geometry data, including all its sub-instances (nested component data)
		/// The key is the Id of Symbol(FamilyType), which is the unique geometry identifier
		/// The subsequent instance of the same Symbol directly obtain the information from m_symbolGeometry
		/// In this way, it can not only obtain the details of the first instance of the repeated instances,
		/// but also to improve the speed of extraction
		/// </summary>
		private IDictionary<string, SymbolGeometry> m_symbolGeometry;

		/// <summary>
		/// LMV node directory
		/// </summary>
		private string m_rootDir;

		#endregion

		/// <summary>
		/// The accessor of database.
		/// </summary>
		private IDbManager m_dbManager;

		private static readonly ILog Log = LogManager.GetLogger(typeof(RevitExporter));

		#region Disposing

		/// <summary>
		/// The collections are dereferenced without null checks, so they must all have been created
		/// before Dispose(true) runs. Each one is cleared even when its type is not IDisposable.
		/// </summary>
		private void ReleaseResources()
		{
			m_messages.Clear();
			if (m_messages is IDisposable)
				(m_messages as IDisposable).Dispose();

			m_linkedDocs.Clear();
			if (m_linkedDocs is IDisposable)
				(m_linkedDocs as IDisposable).Dispose();

			m_links.Clear();
			if (m_links is IDisposable)
				(m_links as IDisposable).Dispose();

			m_symbols.Clear();
			if (m_symbols is IDisposable)
				(m_symbols as IDisposable).Dispose();

			m_symbolGeometry.Clear();
			if (m_symbolGeometry is IDisposable)
				(m_symbolGeometry as IDisposable).Dispose();

			if (m_currentInstanceGeometry != null)
				m_currentInstanceGeometry.Dispose();

			InternalDispose();
		}

		/// <summary>
		/// Contents are destructed before the block is deleted. The mesh resolution is put back to
		/// the value saved in m_defaultResabs, so later exports do not inherit this exporter's
		/// setting.
		/// </summary>
		private unsafe void InternalDispose()
		{
			if (m_nodeStacks != null)
			{
				NativeInterop.DestructNodeStacks(m_nodeStacks);
				NativeInterop.DeleteNodeStacks(m_nodeStacks);
			}

			NativeInterop.SetMeshResolution(m_defaultResabs);

			// Keeps the object reachable until the native calls that read its pointer fields have
			// returned.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Managed collections are touched only when disposing explicitly. The finalizer path
		/// releases native state only, because the managed objects may already have been finalized.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				ReleaseResources();
			else
				InternalDispose();
		}

		public void Dispose()
		{
			// Suppressing finalization after Dispose(true) stops the finalizer from releasing the
			// native stacks a second time.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion

		/// <summary>
		/// Initialize some static variables
		/// </summary>
		static RevitExporter()
		{
			// Both foot display formats map to "foot", and both inch formats map to "inch",
			// because only the length unit matters. Any unit not listed has no entry, so reading
			// it through the indexer throws KeyNotFoundException.
			m_rvtLmvUnitMap.Add(UnitTypeId.Meters, "meter");
			m_rvtLmvUnitMap.Add(UnitTypeId.Decimeters, "decimeter");
			m_rvtLmvUnitMap.Add(UnitTypeId.Centimeters, "centimeter");
			m_rvtLmvUnitMap.Add(UnitTypeId.Millimeters, "millimeter");
			m_rvtLmvUnitMap.Add(UnitTypeId.Feet, "foot");
			m_rvtLmvUnitMap.Add(UnitTypeId.FeetFractionalInches, "foot");
			m_rvtLmvUnitMap.Add(UnitTypeId.Inches, "inch");
			m_rvtLmvUnitMap.Add(UnitTypeId.FractionalInches, "inch");
		}

		/// <summary>
		/// Export all spatial elements containing some spaces for the given view.
		/// Spaces the same as ones displayed in current phase of the given view is exported.
		/// </summary>
		/// <param name="vi3d"></param>
		private void ExportSpatialElements(View3D vi3d)
		{
			// Spaces are exported only once, for the master view.
			if (!m_isMasterView || vi3d == null)
				return;

			// Get the phase parameter of the given view3d.
			Parameter spParam = vi3d.get_Parameter(BuiltInParameter.VIEW_PHASE);

			// The given view has no phase. So we needn't export any spaces in this view.
			if (spParam == null)
				return;

			// Get all spatial elements.
			using (FilteredElementCollector collector = new FilteredElementCollector(vi3d.Document))
			{
				// OfClass(SpatialElement) also returns other spatial element kinds. The type test
				// below keeps only Rooms and Spaces.
				collector.OfClass(typeof(SpatialElement));

				foreach (Element elem in collector)
				{
					// Every collected element is disposed, including those skipped by continue.
					using (elem)
					{
						// A spatial element contains either a Room or a Space.
						if (elem is Autodesk.Revit.DB.Architecture.Room || elem is Autodesk.Revit.DB.Mechanical.Space)
						{
							// Get the spatial element phase parameter
							Parameter phParam = elem.get_Parameter(BuiltInParameter.ROOM_PHASE);

							// Spatial elements without a phase parameter are skipped.
							if (phParam != null)
							{
								// Just export the current element if it is with the same phase as the given view3d.
								if (phParam.AsValueString() != spParam.AsValueString())
								{
									// Phases are compared by their display strings, not by element
									// id.
									continue;
								}

								try
								{
									// Export the NAT of current space.
									m_currElem = elem;
									// The constructor takes an int. The full 64-bit id is assigned
									// to ElementId below.
									m_currentInstanceGeometry = new InstanceGeometry((int)RevitIdUtils.ElementIdToInt64(elem.Id));
									m_currentInstanceGeometry.Transform = Transform.Identity;
									m_currentInstanceGeometry.AddSpatialElement(m_currElem as SpatialElement, vi3d);
									m_currentInstanceGeometry.Parent = null;
									m_currentInstanceGeometry.ElementId = RevitIdUtils.ElementIdToInt64(m_currElem.Id);
									m_currentInstanceGeometry.UniqueId = m_currElem.UniqueId;

									WriteInstanceGeometryIntoLMV(m_currElem, m_currentInstanceGeometry);
								}
								catch (Exception ex)
								{
									string phase = spParam.AsValueString();
									string elemId = elem.Id.ToString();
									string viewId = vi3d.Id.ToString();
									// Argument order is view, element, phase, matching {0}, {1},
									// {2}. A failure skips only this element, and the loop goes
									// on.
									string message = String.Format("Error exporting spatial element {1} for view 3D {0} phase \"{2}\". Skip the spatial element.", viewId, elemId, phase);
									Log.Warn(message, ex);
									ExceptionReporter.Report(message, ex);
								}
								finally
								{
									// Clearing both fields keeps a later callback from seeing this
									// disposed geometry or the disposed element.
									if (m_currentInstanceGeometry != null)
										m_currentInstanceGeometry.Dispose();
									m_currentInstanceGeometry = null;

									m_currElem = null;
								}
							}
						}
					}
				}
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Record camera information
		/// </summary>
		/// <param name="node"></param>
		private void AddCamera(ViewNode node)
		{
			// Created once and reused, so a later view overwrites the values of an earlier one.
			if (m_camera == null)
				m_camera = new CameraInformation();

			// Get the camera object of the current view
			CameraInfo camInfo = node.GetCameraInfo();

			// Get the view orientation object from the current view
			// CameraInfo may have more info than ViewOrientation
			ViewOrientation3D viewOrient = m_view.GetOrientation();

			bool isPerspective = camInfo.IsPespective;
			Log.DebugFormat("Camera Information: ViewNode::GetCameraInfo() = {0}, View3D::GetOrientation() = {1}", JsonSerializer.Stringify(camInfo), JsonSerializer.Stringify(viewOrient));

			// This id is used only in the error messages below.
			int viewId = (int)node.ViewId.Value;

			m_camera.IsPerspective = isPerspective;

			// Get eye position from view orientation
			// And record it in m_camera with out-of-range protective measures
			double eyeX, eyeY, eyeZ;
			try
			{
				eyeX = viewOrient.EyePosition.X;
				eyeY = viewOrient.EyePosition.Y;
				eyeZ = viewOrient.EyePosition.Z;
			}
			catch (Exception ex)
			{
				eyeX = 0.0;
				eyeY = 0.0;
				eyeZ = 0.0;
				string message = string.Format("Invalid camera eye position for view {0}", viewId);
				Log.Error(message, ex);
				ExceptionReporter.Report(message, ex);
			}
			// Values outside the float range become 0 instead of ±infinity after the cast. For
			// example, 1e39 is stored as 0.0f. NaN fails both comparisons and is stored as float
			// NaN.
			m_camera.CameraPosition.Set((eyeX > float.MaxValue || eyeX < -float.MaxValue) ? 0.0f : (float)eyeX,
										(eyeY > float.MaxValue || eyeY < -float.MaxValue) ? 0.0f : (float)eyeY,
										(eyeZ > float.MaxValue || eyeZ < -float.MaxValue) ? 0.0f : (float)eyeZ);

			// Get target distance from camera info
			// And record it in m_camera with out-of-range protective measures
			double td;
			try
			{
				td = camInfo.TargetDistance;
			}
			catch (Exception ex)
			{
				td = 0.0;
				string message = string.Format("Invalid camera target distance for view {0}", viewId);
				Log.Error(message, ex);
				ExceptionReporter.Report(message, ex);
			}
			m_camera.TargetDistance = (td > float.MaxValue || td < -float.MaxValue) ? 0.0f : (float)td;

			// Get field of view from camera info
			// And record it in m_camera with out-of-range protective measures
			float fov = 0.0f;
			// Orthographic views keep a field of view of 0.
			if (isPerspective)
			{
				double fov_value;
				// fov = 2·atan(HorizontalExtent / (2·TargetDistance)), in radians. For example,
				// extent 2 and distance 1 give 2·atan(1) ≈ 1.5708 rad, which is 90°. With doubles,
				// a zero distance divides to infinity without throwing, which gives π.
				try
				{
					// A*2/B
					fov_value = Math.Atan(camInfo.HorizontalExtent / (camInfo.TargetDistance * 2)) * 2;
				}
				catch (Exception ex)
				{
					fov_value = 0.0;
					string message = string.Format("Invalid camera field of view for view {0}", viewId);
					Log.Error(message, ex);
					ExceptionReporter.Report(message, ex);
				}
				fov = (fov_value > float.MaxValue || fov_value < -float.MaxValue) ? 0.0f : (float)fov_value;
			}
			m_camera.FOV = fov;

			// Get forward direction from view orientation
			// And record it in m_camera with out-of-range protective measures
			double ffx, ffy, ffz;
			try
			{
				ffx = viewOrient.ForwardDirection.X;
				ffy = viewOrient.ForwardDirection.Y;
				ffz = viewOrient.ForwardDirection.Z;
			}
			catch (Exception ex)
			{
				ffx = 0.0;
				ffy = 0.0;
				ffz = 0.0;
				string message = string.Format("Invalid camera forward direction for view {0}", viewId);
				Log.Error(message, ex);
				ExceptionReporter.Report(message, ex);
			}
			m_camera.ForwardDirection.Set((ffx > float.MaxValue || ffx < -float.MaxValue) ? 0.0f : (float)ffx,
										  (ffy > float.MaxValue || ffy < -float.MaxValue) ? 0.0f : (float)ffy,
										  (ffz > float.MaxValue || ffz < -float.MaxValue) ? 0.0f : (float)ffz);

			// Get up direction from view orientation
			// And record it in m_camera with out-of-range protective measures
			double fuX, fuY, fuZ;
			try
			{
				fuX = viewOrient.UpDirection.X;
				fuY = viewOrient.UpDirection.Y;
				fuZ = viewOrient.UpDirection.Z;
			}
			catch (Exception ex)
			{
				fuX = 0.0;
				fuY = 0.0;
				fuZ = 0.0;
				string message = string.Format("Invalid camera up direction for view {0}", viewId);
				Log.Error(message, ex);
				ExceptionReporter.Report(message, ex);
			}
			m_camera.UpDirection.Set((fuX > float.MaxValue || fuX < -float.MaxValue) ? 0.0f : (float)fuX,
									 (fuY > float.MaxValue || fuY < -float.MaxValue) ? 0.0f : (float)fuY,
									 (fuZ > float.MaxValue || fuZ < -float.MaxValue) ? 0.0f : (float)fuZ);

			// Get the aspect ratio from camera info
			// And record it in m_camera with out-of-range protective measures
			double ar;
			try
			{
				// For example, extents 16 and 9 give ≈ 1.778. A zero vertical extent gives
				// infinity, and the clamp below turns that into 0.
				ar = camInfo.HorizontalExtent / camInfo.VerticalExtent;
			}
			catch (Exception ex)
			{
				ar = 0.0;
				string message = string.Format("Invalid camera aspect ratio for view {0}", viewId);
				Log.Error(message, ex);
				ExceptionReporter.Report(message, ex);
			}
			m_camera.AspectRatio = (ar > float.MaxValue || ar < -float.MaxValue) ? 0.0f : (float)ar;

			// Get the ortho camera height from camera info
			// And record it in m_camera with out-of-range protective measures
			double oh;
			try
			{
				oh = camInfo.VerticalExtent;
			}
			catch (Exception ex)
			{
				oh = 0.0;
				string message = string.Format("Invalid camera ortho height for view {0}", viewId);
				Log.Error(message, ex);
				ExceptionReporter.Report(message, ex);
			}
			//camInfo.VerticalExtent may be infinity which would make the ortho camera crash.
			m_camera.OrthoHeight = (oh > float.MaxValue || oh < -float.MaxValue) ? 0.0f : (float)oh;

			Log.DebugFormat("Camera Information: CameraInformation = {0}", JsonSerializer.Stringify(m_camera));
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Link graphics node to property database ID.
		/// </summary>
		/// <param name="pNode">Instance tree node, which has associated geometry.</param>
		private unsafe long LinkGNodeToPropertyDb(Element elem, InstanceTreeNode* pNode)
		{
			// Returns -1 when there is no database, 0 when the element is not found, and otherwise
			// the database id.
			if (m_dbManager == null)
				return -1;

			// The unique id is scoped by the innermost link instance, so the same element reached
			// through two different links maps to two different entries.
			RevitLinkInstance linkInstance = (m_links.Count == 0) ? null : m_links.Peek();
			string uniqueId = RevitIdUtils.GenerateGlobalUniqueId(linkInstance, elem);

			// Get the ID of the element in the property database by its unique Id.
			long dbID = m_dbManager.FindEntityId(uniqueId);
			if (dbID == 0)
			{
				string message = "Can't get property db id for element:{0}";
				Log.DebugFormat(message, elem.Id);
			}
			else
			{
				// The viewable relationship is recorded only for elements found in the database.
				NativeInterop.SetNodeDbId(pNode, (ulong)dbID);

				// Add viewable relationship
				m_dbManager.AddViewableToElement(m_viewUniqueId, uniqueId);
			}
			GC.KeepAlive(this);
			return dbID;
		}

		/// <summary>
		/// Any exception yields false, which treats the element as uncut and lets it use the symbol
		/// cache. A positive section-box test returns early, before the cutting-solid and void
		/// queries.
		/// </summary>
		private bool CalculateIsCurrentElementCut()
		{
			try
			{

				bool isCut = false;
				// the section gets applied to lowest-level geometry so we check here 
				if (m_isSectionBoxEnabled)
				{
					// Passing null gives the model bounding box rather than a view-specific one.
					// Elements without a box skip the section test and fall through to the cut
					// queries.
					BoundingBoxXYZ bb = m_currElem.get_BoundingBox(null);
					if (bb != null)
					{
						// Small nonzero expansion factor adjusts for imprecise intersection calc
						// Note: that we don't really care if we are just outside the box, so this adjustment has no ill effect.
						// For example, our cut is at min height, and we have geometry at same height or 1.001 ft below.
						Module1.ExpandBoundingBox(bb, 1e-8);

						isCut = IsBoundingBoxIntersectWithSectionBox(bb);

						if (isCut)
							return isCut;
					}

				}

				// Check for solids cutting the element
				int solidCutCount = SolidSolidCutUtils.GetCuttingSolids(m_currElem).Count;

				// Check for instances cutting the element
				int instCutCount = InstanceVoidCutUtils.GetCuttingVoidInstances(m_currElem).Count;

				bool isCurrentElementCut = (solidCutCount > 0 || instCutCount > 0);

				GC.KeepAlive(this);
				return isCurrentElementCut;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// The method called at the beginning of the export.
		/// </summary>
		/// <returns>Returns true if the export should continue, false to quit the export.</returns>
		public virtual bool Start()
		{
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::Start"))
			{
				if (m_dbManager != null)
				{
					m_dbManager.BeginTransaction();
				}

				Log.Info("Start exporting geometry...");
				GC.KeepAlive(this);

				return true;
			}
		}

		/// <summary>
		/// Detect cancellation status.
		/// </summary>
		/// <returns>True if user cancelled the export job, false else.</returns>
		public virtual bool IsCanceled()
		{
			return m_canceled;
		}

		/// <summary>
		/// This method is called after the export of each view is finished.
		/// </summary>
		/// <param name="elementId">The id of the view being exported.</param>
		public virtual unsafe void OnViewEnd(ElementId elementId)
		{
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnViewEnd"))
			{
				// Empties the link node stack so the next view starts with none left over.
				NativeInterop.PopAllNodes(&m_nodeStacks->m_linkNodes);
				Log.DebugFormat("RVT2LMV::RevitExporter::OnViewEnd {0}", elementId);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// This method is called at the beginning of each element exported, between calls to OnExportedElementBegin.
		/// Unlike ExportedElementBegin, this method notifies the context that data for this element should not
		/// be recreated, but rather the context should reuse previously cached data.
		/// The context must keep track of the current transformation (by responding to OnTransformBegin/OnTransformEnd)
		/// in order to translate between world coordinates and local coordinates.
		/// </summary>
		/// <param name="elementId">The element.</param>
		/// <returns>Returns whether Revit should render the children of this element.</returns>
		public virtual RenderNodeAction OnElementBegin(ElementId elementId)
		{
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnElementBegin"))
			{

				Log.DebugFormat("RVT2LMV::RevitExporter::OnElementBegin {0}", elementId);

				// Element ids are per document, so the id is resolved in the innermost linked
				// document when inside a link.
				Element currElem = GetCurrentDocument().GetElement(elementId);
				m_currElem = currElem;
				if (currElem is RevitLinkInstance)
				{
					// Pushed here and popped in OnLinkEnd. The top of this stack scopes the unique
					// ids used for the property database.
					m_links.Push(currElem as RevitLinkInstance);
				}

				// This must be computed before any child callbacks. OnPolymesh, OnCurve and
				// OnInstanceEnd all read the flag to decide whether the symbol cache applies.
				m_isCurrentElementCut = CalculateIsCurrentElementCut();

				// Each element starts a fresh root. The previous root was disposed in
				// OnElementEnd.
				m_currentInstanceGeometry = new InstanceGeometry((int)RevitIdUtils.ElementIdToInt64(elementId));
				m_currentInstanceGeometry.Transform = Transform.Identity;

			}
			GC.KeepAlive(this);
			//Returning RenderNodeAction.Proceed tells Revit to continue processing this level of element geometry.
			return RenderNodeAction.Proceed;
		}

		/// <summary>
		/// This method is called at the end of each element exported, between calls to OnExportedElementEnd.
		/// Again, this method notifies the context that data for this element should not be recreated, but
		/// rather the context should reuse previously cached data.
		/// </summary>
		/// <param name="elementId">The element.</param>
		public virtual void OnElementEnd(ElementId elementId)
		{
			Exception ex = null;
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnElementEnd"))
			{

				try
				{
					if (m_currElem != null)
					{
						// Collapses wrapper nodes. While the node has no geometry of its own,
						// exactly one child, and no transform or an identity transform, its only
						// child takes its place. For example, an element whose only content is one
						// identity-transformed instance holding the mesh is written as that
						// instance.
						while (!m_currentInstanceGeometry.IsValid() && m_currentInstanceGeometry.SubInstanceCount == 1 &&
							(m_currentInstanceGeometry.Transform == null || m_currentInstanceGeometry.Transform.IsIdentity))
						{
							IList<InstanceGeometry> subInstances = m_currentInstanceGeometry.SubInstances;
							m_currentInstanceGeometry = subInstances[0];
						}

						// The collapsed node becomes the root, so its old Parent link is cut.
						m_currentInstanceGeometry.Parent = null;
						m_currentInstanceGeometry.ElementId = RevitIdUtils.ElementIdToInt64(elementId);
						m_currentInstanceGeometry.UniqueId = m_currElem.UniqueId;

						if (InstanceGeometry.IsValid(m_currentInstanceGeometry))
						{
							WriteInstanceGeometryIntoLMV(m_currElem, m_currentInstanceGeometry);
						}
					}
					else
					{
						Log.WarnFormat("Can't get element from Id : {0}", elementId);
					}
				}
				catch (Exception sysEx)
				{
					ex = sysEx;
					Log.Error("Error in RevitExporter::OnElementEnd", ex);
					// The error is recorded as a message, and export continues with the next
					// element.
					m_messages.Add(new GeometryNodeMessage(GeometryNodeMessageType.GEOMETRY_NODE_MESSAGE_RVT_ERROR, ErrorCodes.Unknown, elementId.ToString(), ex.Message));
				}

				// Disposal runs even when writing failed.
				if (m_currentInstanceGeometry != null)
				{
					m_currentInstanceGeometry.Dispose();
				}
				m_currentInstanceGeometry = null;
				// The symbol cache is emptied after every element, so cached geometry is reused
				// only between instances of the same symbol inside one element.
				m_symbolGeometry.Clear();

				Log.DebugFormat("RVT2LMV::RevitExporter::OnElementEnd {0}", elementId);
			}

			GC.KeepAlive(this);
		}

		public virtual RenderNodeAction OnFaceBegin(FaceNode node)
		{
			return RenderNodeAction.Proceed;
		}

		/// <summary>
		/// This method is called at the end of processing each surface.
		/// </summary>
		/// <param name="node">Face Node</param>
		public virtual void OnFaceEnd(FaceNode node)
		{
			//Do nothing
		}

		/// <summary>
		/// This method is called before each instance beginnning to be exported.
		/// </summary>
		/// <param name="node">The instance node.</param>
		/// <returns>Returns whether Revit should render the children of this instance.</returns>
		public virtual RenderNodeAction OnInstanceBegin(InstanceNode node)
		{
			SymbolGeometryId symbolGeometryId = node.GetSymbolGeometryId();
			ElementId symId = symbolGeometryId.SymbolId;
			Log.DebugFormat("RVT2LMV::RevitExporter::OnInstanceBegin for symbol {0}", symId);

			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnInstanceBegin"))
			{

				// The index is the parent's current sub-instance count, so siblings are numbered
				// 0, 1, 2 in the order they are visited.
				InstanceGeometry instanceGeometry = new InstanceGeometry(m_currentInstanceGeometry.SubInstanceCount);
				instanceGeometry.SymbolId = RevitIdUtils.ElementIdToInt64(symId);
				instanceGeometry.SymbolUniqueId = symbolGeometryId.AsUniqueIdentifier();
				instanceGeometry.Transform = node.GetTransform();
				m_currentInstanceGeometry.AddSubInstance(instanceGeometry);

				// Descends into the new instance. OnInstanceEnd climbs back up through Parent.
				m_currentInstanceGeometry = instanceGeometry;

			}

			return RenderNodeAction.Proceed;
		}

		/// <summary>
		/// This method is called after each instance has been processed and exported.
		/// </summary>
		/// <param name="node">The instance node.</param>
		public virtual void OnInstanceEnd(InstanceNode node)
		{
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnInstanceEnd"))
			{

				// On a cache hit, OnPolymesh and OnCurve did not collect anything for this
				// instance, so its geometry and curves are filled from the first instance of the
				// same symbol. Cut elements never read or write the cache, because cutting can
				// make each instance's geometry differ.
				if (!string.IsNullOrEmpty(m_currentInstanceGeometry.SymbolUniqueId) && m_symbolGeometry.ContainsKey(m_currentInstanceGeometry.SymbolUniqueId) && !m_isCurrentElementCut)
				{
					SymbolGeometry cachedSymbolGeometry = m_symbolGeometry[m_currentInstanceGeometry.SymbolUniqueId];

					//Copy geometry data
					m_currentInstanceGeometry.Geometry = cachedSymbolGeometry.Geometry;

					//Copy curves list
					m_currentInstanceGeometry.CurvesList = cachedSymbolGeometry.CurvesList;
				}
				else if (!string.IsNullOrEmpty(m_currentInstanceGeometry.SymbolUniqueId) && !m_symbolGeometry.ContainsKey(m_currentInstanceGeometry.SymbolUniqueId)
						&& !m_isCurrentElementCut)
				{
					// This is the first instance of this symbol in the current element, so what it
					// collected becomes the cached entry for later instances.
					SymbolGeometry cachedSymbolGeometry = new SymbolGeometry(m_currentInstanceGeometry.SymbolUniqueId);

					//Copy geometry data
					cachedSymbolGeometry.Geometry = m_currentInstanceGeometry.Geometry;

					//Copy curves list
					cachedSymbolGeometry.CurvesList = m_currentInstanceGeometry.CurvesList;

					m_symbolGeometry[m_currentInstanceGeometry.SymbolUniqueId] = cachedSymbolGeometry;
				}

				if (!m_currentInstanceGeometry.IsValid() && m_currentInstanceGeometry.Transform == null)
				{
					m_currentInstanceGeometry.SymbolId = SymbolGeometry.InvalidSymbolId;
					m_currentInstanceGeometry.Transform = null;
				}

				// At the element root, Parent is null and the current node stays where it is.
				if (m_currentInstanceGeometry.Parent != null)
					m_currentInstanceGeometry = m_currentInstanceGeometry.Parent;

				ElementId symId = node.GetSymbolGeometryId().SymbolId;
				string message = "RVT2LMV::RevitExporter::OnInstanceEnd for symbol {0}";
				Log.DebugFormat(message, symId);
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// This method is called after the export of each link is finished.
		/// </summary>
		/// <param name="node">The link node.</param>
		public virtual unsafe void OnLinkEnd(LinkNode node)
		{
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnLinkEnd"))
			{
				// Each Pop throws InvalidOperationException on an empty stack, so every link end
				// needs a matching earlier push on all three stacks. After the pop,
				// GetCurrentDocument returns the enclosing document again.
				NativeInterop.PopAllNodes(&m_nodeStacks->m_linkNodes);

				m_linkedDocs.Pop();
				m_links.Pop();
				m_currentInstanceGeometry = m_instanceGeometries.Pop();

				string documentPath = node.GetDocument().PathName;
				string message = "RVT2LMV::RevitExporter::OnLinkEnd of document {0}";
				Log.DebugFormat(message, documentPath);
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// This method is called when the light is exported.
		/// This function is never called by Revit for View3D exports, unless you use AddLight, e.g. in RevitExporterContext.
		/// </summary>
		/// <param name="node">The light instance node.</param>
		public virtual void OnLight(LightNode node)
		{
			//Do nothing
		}

		/// <summary>
		/// Called when a RPC(RecursivePhotoControl imported from 123DImage) node is exported.
		/// RPC node is not supported in Revit API.
		/// </summary>
		/// <param name="node">RPC node</param>
		public virtual void OnRPC(RPCNode node)
		{
			// Do nothing
		}

		/// <summary>
		/// This method is called for each material instance in the view.
		/// </summary>
		/// <param name="node">The material node.</param>
		public virtual void OnMaterial(MaterialNode node)
		{
			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnMaterial"))
			{
				// m_currElem must be set by OnElementBegin, or this throws NullReferenceException.
				m_matManager.AddMaterial(GetCurrentDocument(), m_currElem.Id, node);
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// This method is called after all nodes have been traversed to process
		/// the polygonal data of the geometry. If you return a non-empty vector
		/// from GetRequestedBuffers() then this buffer will contain the associated data.
		/// Implement this method to be notified when each new mesh is finished processing.
		/// </summary>
		/// <param name="node">The polymesh of the exported face.</param>
		public virtual void OnPolymesh(PolymeshTopology node)
		{
			// Geometry is skipped when OnInstanceEnd will take it from the cache, so the same mesh
			// is not appended twice.
			if (!string.IsNullOrEmpty(m_currentInstanceGeometry.SymbolUniqueId) && m_symbolGeometry.ContainsKey(m_currentInstanceGeometry.SymbolUniqueId)
					&& !m_isCurrentElementCut)
			{
				GC.KeepAlive(this);
				return;
			}

			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnPolymesh"))
			{

				try
				{
					// The mesh is tagged with the material index left by the most recent
					// OnMaterial call.
					int currentIndex = m_matManager.currentIndex;
					m_currentInstanceGeometry.AppendMesh(currentIndex, node);
				}
				catch (Autodesk.Revit.Exceptions.ArgumentException ex)
				{
					var elementId = m_currElem.Id.Value;
					// Only Revit's ArgumentException is wrapped. The wrapper adds the element id
					// to the message.
					throw new Exception(string.Format("Error exporting polymesh for element {0}", elementId), ex);
				}

			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// This method is called when a curve is exported.
		/// </summary>
		/// <param name="node">The curve being exported.</param>
		/// <returns>Returns whether Revit should render the children of this mesh.</returns>
		public virtual RenderNodeAction OnCurve(CurveNode node)
		{
			// When cached geometry will be reused, curves are not collected again, but Revit is
			// still told to proceed.
			if (!string.IsNullOrEmpty(m_currentInstanceGeometry.SymbolUniqueId) && m_symbolGeometry.ContainsKey(m_currentInstanceGeometry.SymbolUniqueId)
					&& !m_isCurrentElementCut)
			{
				return RenderNodeAction.Proceed;
			}

			using (AccumulativeLogTimer.Accumulator time = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnCurve"))
			{
				Curve curve = node.GetCurve();
				CacheCurve(curve);
			}

			return RenderNodeAction.Proceed;
		}

		/// <summary>
		/// This method is called when a pure polyline is exported.
		/// This method is only called when exporting DWG, DGN and ACIS SAT format files.
		/// </summary>
		/// <param name="node">The polyline.</param>
		/// <returns>Returns whether Revit should render the children of this polyline.</returns>
		public virtual RenderNodeAction OnPolyline(PolylineNode node)
		{
			//Do nothing
			return RenderNodeAction.Proceed;
		}

		/// <summary>
		/// Render this point
		/// </summary>
		/// <param name="node">a geometry point node</param>
		/// <returns>return whether the children of this node should be rendered</returns>
		public virtual RenderNodeAction OnPoint(PointNode node)
		{
			//Do not support
			return RenderNodeAction.Proceed;
		}

		/// <summary>
		/// Notifies LineSegments only. Never called by Revit for View3D exports, unless you use AddLight e.g. in RevitExporterContext.
		/// </summary>
		/// <param name="node">Line Segment Node</param>
		public virtual void OnLineSegment(LineSegment node)
		{
		}

		/// <summary>
		/// Notifies PolylineSegments only. Never called by Revit for View3D exports.
		/// </summary>
		/// <param name="node">Polyline Segment Node</param>
		public virtual void OnPolylineSegments(PolylineSegments node)
		{
		}

		/// <summary>
		/// Called for each text string that is visible in the view being exported.
		/// </summary>
		/// <param name="node">Text Node</param>
		public virtual void OnText(TextNode node)
		{
			//Do nothing
		}


		/// <summary>
		/// Return the current document the exporter set.
		/// </summary>
		/// <returns>A Revit document.</returns>
		private Document GetCurrentDocument()
		{
			// Inside a link this is the innermost linked document, otherwise the host document.
			Document currentDocument = m_doc;
			if (m_linkedDocs.Count > 0)
				currentDocument = m_linkedDocs.Peek();

			GC.KeepAlive(this);
			return currentDocument;
		}

		/// <summary>
		/// Extend the scene bounding box.
		/// </summary>
		/// <param name="min">Min point.</param>
		/// <param name="max">Max point.</param>
		private void ExtendBy(Float3 min, Float3 max)
		{
			// Grows the box per axis. For example, (0,0,0)–(1,1,1) extended by (-1,2,0)–(3,3,3)
			// becomes (-1,0,0)–(3,3,3).
			m_isSceneBboxInitialized = true;
			float temp_min_z = Math.Min(m_sceneBboxMin.Get(2), min.Get(2));
			float temp_min_y = Math.Min(m_sceneBboxMin.Get(1), min.Get(1));
			float temp_min_x = Math.Min(m_sceneBboxMin.Get(0), min.Get(0));
			m_sceneBboxMin.Set(temp_min_x, temp_min_y, temp_min_z);

			float temp_max_z = Math.Max(m_sceneBboxMax.Get(2), max.Get(2));
			float temp_max_y = Math.Max(m_sceneBboxMax.Get(1), max.Get(1));
			float temp_max_x = Math.Max(m_sceneBboxMax.Get(0), max.Get(0));
			m_sceneBboxMax.Set(temp_max_x, temp_max_y, temp_max_z);

			GC.KeepAlive(this);
		}
	}
}
