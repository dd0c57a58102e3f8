// Stands in for Edelweiss' Decal System DecalsMesh and DecalsMeshCutter, which build decal geometry.
// Plain stand-in: no geometry; the mesh keeps which projectors were added and removed, and which
// meshes each was added against.
using System.Collections.Generic;
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalsMesh
	{
		List<WrappedDecalProjector> projectors = new List<WrappedDecalProjector>();

		public Decals Decals { get; private set; }
		public WrappedDecalProjector ActiveProjector { get; private set; }
		public IList<WrappedDecalProjector> Projectors
		{
			get { return projectors.AsReadOnly(); }
		}

		public DecalsMesh(Decals a_Decals)
		{
			Decals = a_Decals;
		}

		public void AddProjector(WrappedDecalProjector a_Projector)
		{
			projectors.Add(a_Projector);
			ActiveProjector = a_Projector;
		}

		public void RemoveProjector(WrappedDecalProjector a_Projector)
		{
			projectors.Remove(a_Projector);
			if(ActiveProjector == a_Projector)
				ActiveProjector = null;
		}

		// The active projector is laid on this mesh.
		public void Add(Mesh a_Mesh, Matrix4x4 a_WorldToLocal, Matrix4x4 a_LocalToWorld)
		{
			if(ActiveProjector != null && !ActiveProjector.Meshes.Contains(a_Mesh))
				ActiveProjector.Meshes.Add(a_Mesh);
		}

		public void OffsetActiveProjectorVertices()
		{
		}
	}

	public class DecalsMeshCutter
	{
		public void CutDecalsPlanes(DecalsMesh a_DecalsMesh)
		{
		}
	}
}
