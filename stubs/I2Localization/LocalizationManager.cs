// Stand-in for I2 Localization's LocalizationManager: the languages, the current one, and a small
// table of terms with their text in each language, which the host fills.
using System.Collections.Generic;

namespace I2.Loc {

	public static class LocalizationManager {

		static List<string> mLanguages = new List<string>();
		// language -> (term -> text)
		static Dictionary<string, Dictionary<string, string>> mTexts = new Dictionary<string, Dictionary<string, string>>();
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
			if (language == null || HasLanguage(language)) return;
			mLanguages.Add(language);
			mTexts[language] = new Dictionary<string, string>();
		}

		// Gives a term its text in one language; the language is added if it is new.
		public static void AddTerm(string term, string language, string text) {
			if (term == null) return;
			AddLanguage(language);
			if (language == null) return;
			mTexts[language][term] = text;
		}

		// The term's text in the current language, or null when it has none.
		public static string GetTranslation(string term) {
			string language = CurrentLanguage;
			if (term == null || language == null) return null;
			string text;
			if (mTexts[language].TryGetValue(term, out text) && !string.IsNullOrEmpty(text)) return text;
			return null;
		}
	}
}
