// Stand-in for NGUI's UIButton: a button's state (Normal, Hover, Pressed, Disabled) and, for each
// state, the colour and sprite that it gives the widget on its object. isEnabled switches the
// button's collider, which is what lets it receive clicks.
using UnityEngine;

public class UIButton : MonoBehaviour {

	public enum State {
		Normal,
		Hover,
		Pressed,
		Disabled,
	}

	public Color hover = new Color(0.88f, 0.78f, 0.59f);
	public Color pressed = new Color(0.72f, 0.64f, 0.48f);
	public Color disabledColor = Color.gray;

	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	State mState = State.Normal;
	Color mDefaultColor;
	// The widget's own colour, read before the button first tints it; ResetDefaultColor goes back
	// to it.
	Color mStartingColor;
	bool mInitDone;

	void Init() {
		if (mInitDone) return;
		mInitDone = true;
		UIWidget widget = GetComponent<UIWidget>();
		mStartingColor = (widget != null) ? widget.color : Color.white;
		mDefaultColor = mStartingColor;
	}

	public Color defaultColor {
		get {
			Init();
			return mDefaultColor;
		}
		set {
			Init();
			mDefaultColor = value;
			Apply();
		}
	}

	public void ResetDefaultColor() {
		defaultColor = mStartingColor;
	}

	public State state {
		get { return mState; }
		set {
			Init();
			mState = value;
			Apply();
		}
	}

	// Enabled while the component is on and its collider (if it has one) takes clicks.
	public bool isEnabled {
		get {
			if (!enabled) return false;
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set {
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			else enabled = value;
			state = value ? State.Normal : State.Disabled;
		}
	}

	// The host sends OnPress(true) while the player holds the button and OnPress(false) on release.
	void OnPress(bool isPressed) {
		if (!isEnabled) return;
		state = isPressed ? State.Pressed : State.Normal;
	}

	// Tints the widget with the colour of the current state and shows that state's sprite, when
	// one is named.
	void Apply() {
		UIWidget widget = GetComponent<UIWidget>();
		if (widget == null) return;
		Color col = mDefaultColor;
		string sprite = normalSprite;
		if (mState == State.Hover) {
			col = hover;
			sprite = hoverSprite;
		} else if (mState == State.Pressed) {
			col = pressed;
			sprite = pressedSprite;
		} else if (mState == State.Disabled) {
			col = disabledColor;
			sprite = disabledSprite;
		}
		widget.color = col;
		UISprite sp = widget as UISprite;
		if (sp != null && !string.IsNullOrEmpty(sprite)) sp.spriteName = sprite;
	}
}
