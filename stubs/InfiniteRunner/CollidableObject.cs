// Stands in for the infinite-runner framework's collidable objects (the pooled obstacles that the
// framework places on its platforms). Small working replacement with the members src calls.
using UnityEngine;

public enum ObjectType { None, Obstacle }

public class CollidableObject : MonoBehaviour
{
	public ObjectType objectType;
	protected Transform thisTransform;

	public virtual void Awake()
	{
		thisTransform = transform;
		init();
	}

	public virtual void init()
	{
	}

	// Places the object on a platform at the given position and rotation.
	public virtual void orient(PlatformObject parent, Vector3 position, Quaternion rotation)
	{
		if(parent != null)
			thisTransform.parent = parent.transform;
		thisTransform.position = position;
		thisTransform.rotation = rotation;
	}

	// Takes the object off the road, back to the pool.
	public virtual void collidableDeactivation()
	{
		gameObject.SetActive(false);
	}
}

public class ObstacleObject : CollidableObject
{
}

public class MovingObstacleObject : ObstacleObject
{
	public bool moving;

	public bool isMoving()
	{
		return moving;
	}
}
