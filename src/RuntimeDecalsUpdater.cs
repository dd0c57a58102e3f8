/*
 * Keeps decal geometry on a set of meshes in step with the DS_DecalProjector children of this
 * object. Awake builds one DecalsMesh and one DecalsMeshCutter and runs UpdateProjector for every
 * projector found. Each update wraps the projector, adds it and the affected meshes to the shared
 * DecalsMesh, cuts and offsets the geometry, then pushes the result to the DS_Decals component.
 * Two parallel lists map each DS_DecalProjector to its wrapper so the wrapper can be found again
 * when the projector is removed or updated.
 */
using System.Collections.Generic;
using UnityEngine;
using Edelweiss.DecalSystem;

public class RuntimeDecalsUpdater : MonoBehaviour
{
	/*****************************************************************************/
	//PRIVATE MEMBERS
	DS_Decals m_Decals;
	
	/// <summary>
	/// Meshes that decals are projected onto. Every one of them is added to the DecalsMesh on each
	/// UpdateProjector call.
	/// </summary>
	[SerializeField]
	MeshFilter[] m_AffectedMeshFilters;
	
	DecalsMesh m_DecalsMesh;
	
	DecalsMeshCutter m_DecalsMeshCutter;
	/// <summary>
	/// Parallel to m_UsedWrappedDecalProjectors: entry i here is the projector whose wrapper is
	/// entry i there, so both lists must be added to and removed from at the same index together.
	/// </summary>
	List<DS_DecalProjector> m_UsedDecalProjectors = new List<DS_DecalProjector>();
	List<WrappedDecalProjector> m_UsedWrappedDecalProjectors = new List<WrappedDecalProjector>();

	/*****************************************************************************/
				//METHODS	
	//UNITY METHODS
	void Awake()
	{
		// Falls back to an empty array so the foreach in UpdateProjector runs zero times instead
		// of throwing on null.
		if( m_AffectedMeshFilters == null )
		{
			m_AffectedMeshFilters = new MeshFilter[0];
		}
		
		m_Decals = GetComponent< DS_Decals >(); 
	
		m_DecalsMesh = new DecalsMesh(m_Decals);
		m_DecalsMeshCutter = new DecalsMeshCutter();
		
		DS_DecalProjector[] rendererProjectors = GetComponentsInChildren< DS_DecalProjector >();
		foreach( DS_DecalProjector projector in rendererProjectors )
		{
			UpdateProjector( projector );
		}
	}

	/*****************************************************************************/
				//PUBLIC API
	//METHODS
	public void RemoveProjector( DS_DecalProjector a_Projector )
	{
		// Also rebuilds the DS_Decals meshes, which the internal version leaves to its caller.
		this.RemoveProjectorInternal(a_Projector);
		m_Decals.UpdateDecalsMeshes(m_DecalsMesh);
	}

	void RemoveProjectorInternal(DS_DecalProjector a_Projector)
	{
		// A projector that was never added is ignored, so removing twice or removing an unknown
		// projector does nothing.
		if (m_UsedDecalProjectors.Contains(a_Projector))
		{
			int index = m_UsedDecalProjectors.IndexOf(a_Projector);
			WrappedDecalProjector projector = m_UsedWrappedDecalProjectors[index];
			m_DecalsMesh.RemoveProjector(projector);
			m_UsedDecalProjectors.RemoveAt(index);
			m_UsedWrappedDecalProjectors.RemoveAt(index);
		}
	}
	
	public void UpdateProjector( DS_DecalProjector a_Projector )
	{
		// Dropping any earlier wrapper first means updating the same projector twice leaves one
		// wrapper, not two.
		this.RemoveProjectorInternal(a_Projector);
		
		WrappedDecalProjector projector = new WrappedDecalProjector(a_Projector);
		m_UsedDecalProjectors.Add( a_Projector );
		m_UsedWrappedDecalProjectors.Add( projector );		

		m_DecalsMesh.AddProjector(projector);
		
		foreach( MeshFilter filter in m_AffectedMeshFilters )
		{	
			Mesh sharedMesh = filter.sharedMesh;
		
			Transform affectedTransform = filter.transform;
			Matrix4x4 worldToLocal = affectedTransform.worldToLocalMatrix;
			Matrix4x4 localToWorld = affectedTransform.localToWorldMatrix;
			
			m_DecalsMesh.Add(sharedMesh, worldToLocal, localToWorld);	
		}
		
		// The order is fixed: the projector and the meshes must be in the DecalsMesh before
		// cutting, and the offset is applied to the cut result before it is handed to DS_Decals.
		m_DecalsMeshCutter.CutDecalsPlanes(m_DecalsMesh);
	
		m_DecalsMesh.OffsetActiveProjectorVertices();
		
		m_Decals.UpdateDecalsMeshes(m_DecalsMesh);
	}
}
