/*
 * Decals subclass whose override gives each new renderer object a DS_DecalsMeshRenderer rather
 * than the base renderer.
 */
using UnityEngine;

using Edelweiss.DecalSystem;

public class DS_Decals : Decals
{
	protected override DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject( GameObject a_GameObject )
	{
		return a_GameObject.AddComponent<DS_DecalsMeshRenderer>();
	}
}
