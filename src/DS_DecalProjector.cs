/*
 * Empty subclass of the decal system's projector component; it adds no behaviour.
 */
using UnityEngine;

using Edelweiss.DecalSystem;

public class DS_DecalProjector : DecalProjectorComponent
{
}
