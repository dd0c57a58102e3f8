/*
 * Empty subclass of the skinned decals mesh renderer; it adds no behaviour.
 */
using Edelweiss.DecalSystem;

public class DS_SkinnedDecalsMeshRenderer : SkinnedDecalsMeshRenderer
{
}
