// Stands in for Edelweiss' Decal System Decals and SkinnedDecals, the components that show decal
// meshes, and their mesh renderers. Plain stand-in: nothing is drawn; Decals keeps the projectors of
// the last mesh it was given and makes its renderer through the overridable factory, as the real one.
using System.Collections.Generic;
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class Decals : MonoBehaviour
	{
		List<WrappedDecalProjector> shown = new List<WrappedDecalProjector>();

		public DecalsMeshRenderer Renderer { get; private set; }
		public IList<WrappedDecalProjector> Projectors
		{
			get { return shown.AsReadOnly(); }
		}

		public void UpdateDecalsMeshes(DecalsMesh a_DecalsMesh)
		{
			if(Renderer == null)
			{
				GameObject l_GameObject = new GameObject("Decals Mesh Renderer");
				l_GameObject.transform.parent = transform;
				Renderer = AddDecalsMeshRendererComponentToGameObject(l_GameObject);
			}
			shown = new List<WrappedDecalProjector>(a_DecalsMesh.Projectors);
		}

		// Whether the projector's decal is shown, and where it was placed when last updated.
		public WrappedDecalProjector Find(DecalProjectorComponent a_Projector)
		{
			return shown.Find(p => p.Projector == a_Projector);
		}

		protected virtual DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
		{
			return a_GameObject.AddComponent<DecalsMeshRenderer>();
		}
	}

	public class DecalsMeshRenderer : MonoBehaviour
	{
	}

	public class SkinnedDecals : MonoBehaviour
	{
		protected virtual SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
		{
			return a_GameObject.AddComponent<SkinnedDecalsMeshRenderer>();
		}
	}

	public class SkinnedDecalsMeshRenderer : MonoBehaviour
	{
	}
}
