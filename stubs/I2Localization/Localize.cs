// Stand-in for I2 Localization's Localize component: while enabled, the UILabel on its object
// shows its term's text in the current language (the term itself when it has no text).
using UnityEngine;

namespace I2.Loc {

	public class Localize : MonoBehaviour {

		string mTerm;
		// What the label was last given, so that a change of term or language is shown.
		string mShownTerm;
		string mShownLanguage;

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

		void Update() {
			if (mShownTerm != mTerm || mShownLanguage != LocalizationManager.CurrentLanguage) Apply();
		}

		void Apply() {
			mShownTerm = mTerm;
			mShownLanguage = LocalizationManager.CurrentLanguage;
			if (string.IsNullOrEmpty(mTerm)) return;
			UILabel label = GetComponent<UILabel>();
			if (label == null) return;
			label.text = LocalizationManager.GetTranslation(mTerm) ?? mTerm;
		}
	}
}
