/*
 * Empty subclass of the skinned decal projector group; it adds no behaviour.
 */
using Edelweiss.DecalSystem;

public class DS_SkinnedDecalProjectorGroup : SkinnedDecalProjectorGroup
{
}
