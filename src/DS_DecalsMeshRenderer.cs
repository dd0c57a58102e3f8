/*
 * Empty subclass of the decal system's mesh renderer; it adds no behaviour.
 */
using Edelweiss.DecalSystem;

public class DS_DecalsMeshRenderer : DecalsMeshRenderer
{
}
