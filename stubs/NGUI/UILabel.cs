// Stand-in for NGUI's UILabel: keeps the text that the scripts set.
public class UILabel : UIWidget {

	string mText = "";

	// A label never holds null: clearing it gives the empty string.
	public string text {
		get { return mText; }
		set { mText = value ?? ""; }
	}
}
