/*
 * Empty subclass of the decal system's projector group; it adds no behaviour.
 */
using Edelweiss.DecalSystem;

public class DS_DecalProjectorGroup : DecalProjectorGroup
{
}
