// Stand-in for NGUI's own Localization: the languages it knows and the one chosen. The game's
// labels are translated by I2 Localization (stubs/I2Localization), not by this.
public static class Localization {

	// The languages offered; null when none were loaded.
	public static string[] knownLanguages;

	static string mLanguage;

	// Until one is chosen, the first known language is the current one.
	public static string language {
		get {
			if (mLanguage == null && knownLanguages != null && knownLanguages.Length > 0) return knownLanguages[0];
			return mLanguage;
		}
		set { mLanguage = value; }
	}
}
