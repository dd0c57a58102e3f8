// Stands in for the infinite-runner framework's platforms, scenery, their manager and generator.
// Small working replacement: the manager keeps the scenery and obstacle prefabs a map uses, the
// generator keeps the chance of a stretch without obstacle; nothing is spawned from them here.
using UnityEngine;

public class PlatformObject : MonoBehaviour
{
}

public class SceneObject : MonoBehaviour
{
}

public class InfiniteObjectManager : MonoBehaviour
{
	public SceneObject[] scenes = new SceneObject[0];
	public ObstacleObject[] obstacles = new ObstacleObject[0];
}

public class InfiniteObjectGenerator : MonoBehaviour
{
	public ProbabilityByDistance noCollidableProbability = new ProbabilityByDistance();
}

// A probability that changes along the distance run, step by step.
[System.Serializable]
public class ProbabilityByDistance
{
	public ProbabilityStep[] values = { new ProbabilityStep(), new ProbabilityStep() };
}

[System.Serializable]
public class ProbabilityStep
{
	public float startValue;
}

public static class InfiniteRunnerStarterPackUtility
{
	// Activates or deactivates the object and everything under it.
	public static void ActiveRecursively(Transform obj, bool active)
	{
		foreach(Transform child in obj)
			ActiveRecursively(child, active);
		obj.gameObject.SetActive(active);
	}
}
