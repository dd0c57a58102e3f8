// Stand-in for I2 Localization's LocalizationManager: the languages that the host adds and the
// current one. The terms' texts are the game's localization data, which this project does not hold.
using System.Collections.Generic;

namespace I2.Loc {

	public static class LocalizationManager {

		static List<string> mLanguages = new List<string>();
		static string mCurrentLanguage;

		public static bool HasLanguage(string language) {
			return language != null && mLanguages.Contains(language);
		}

		// Until one is chosen, the first language added is the current one. A language that the
		// table does not hold is not taken.
		public static string CurrentLanguage {
			get {
				if (mCurrentLanguage == null && mLanguages.Count > 0) return mLanguages[0];
				return mCurrentLanguage;
			}
			set {
				if (HasLanguage(value)) mCurrentLanguage = value;
			}
		}

		public static void AddLanguage(string language) {
			if (language != null && !HasLanguage(language)) mLanguages.Add(language);
		}
	}
}
