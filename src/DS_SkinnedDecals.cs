/*
 * SkinnedDecals subclass whose override gives each new renderer object a
 * DS_SkinnedDecalsMeshRenderer rather than the base renderer.
 */
using UnityEngine;

using Edelweiss.DecalSystem;

public class DS_SkinnedDecals : SkinnedDecals
{
	protected override SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject( GameObject a_GameObject )
	{
		return a_GameObject.AddComponent<DS_SkinnedDecalsMeshRenderer>();
	}
}
