using UnityEngine;

public class REsizePanel : MonoBehaviour {
	public float width;
	public float height;
	
	float ratio;
	// Use this for initialization
	void Start () {
		UIRoot root = GetComponent<UIRoot>();
		
		// Scale from screen pixels to NGUI virtual units; for example, activeHeight 720 on a 1080
		// high screen gives a ratio of 0.667.
		ratio = ((float)root.activeHeight / (float)Screen.height);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Recomputes only when the width changes, such as after a rotation.
		if(width != Mathf.Ceil(Screen.width * ratio)){
			width = Mathf.Ceil(Screen.width * ratio);
			height = Mathf.Ceil(Screen.height * ratio);
		}
	}
	
	
}
