// Stand-in for NGUI's UISlider: keeps how full the bar is, from 0 (empty) to 1 (full).
public class UISlider : UIWidget {

	float mValue = 1f;

	// Values past either end are held at the end, as a bar cannot show more than full.
	public float value {
		get { return mValue; }
		set {
			if (value < 0f) value = 0f;
			if (value > 1f) value = 1f;
			mValue = value;
		}
	}
}
