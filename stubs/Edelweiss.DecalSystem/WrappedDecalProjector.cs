// Stands in for Edelweiss' Decal System WrappedDecalProjector, a projector as a decals mesh takes it.
// Plain stand-in: keeps the projector, where it stood when wrapped, and the meshes it was cut
// against.
using System.Collections.Generic;
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class WrappedDecalProjector
	{
		public DecalProjectorComponent Projector { get; private set; }
		public Vector3 Position { get; private set; }
		public Quaternion Rotation { get; private set; }
		public Vector3 Scale { get; private set; }
		public List<Mesh> Meshes { get; private set; }

		public WrappedDecalProjector(DecalProjectorComponent a_Projector)
		{
			Projector = a_Projector;
			Position = a_Projector.transform.position;
			Rotation = a_Projector.transform.rotation;
			Scale = a_Projector.transform.localScale;
			Meshes = new List<Mesh>();
		}
	}
}
