/*
 * Empty subclass of the skinned decal projector component; it adds no behaviour.
 */
using Edelweiss.DecalSystem;

public class DS_SkinnedDecalProjector : SkinnedDecalProjectorComponent
{
}
