// Stand-in for I2 Localization's Localize component: while enabled, the UILabel on its object
// shows its term (the terms' texts are not in this project).
using UnityEngine;

namespace I2.Loc {

	public class Localize : MonoBehaviour {

		string mTerm;

		public string Term {
			get { return mTerm; }
			set {
				mTerm = value;
				if (enabled) Apply();
			}
		}

		void OnEnable() {
			Apply();
		}

		void Apply() {
			if (string.IsNullOrEmpty(mTerm)) return;
			UILabel label = GetComponent<UILabel>();
			if (label != null) label.text = mTerm;
		}
	}
}
