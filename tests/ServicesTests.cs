using System.Text;
using UnityEngine;
using Xunit;

namespace Game.Tests {
	public class ServicesTests {
		static readonly string[] Keys = { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5" };

		static bool Grey(string button) { return Play.Get<UISprite>(button).color == Play.Get<UIButton>(button).disabledColor; }

		static string Slot(int key) { return Encoding.UTF8.GetString(GoogleCloudManager.instance.states[key]); }

		// The sign-in through the "connection required" dialog, the screens, the sign-out.
		[Fact]
		public void GooglePlaySignsInThroughTheDialogAndOut() {
			Play p = new Play("Menu").Do("click AchievementsMode", "close", "answer google yes");
			Assert.True(p.Said("Google Play connection required"));
			Assert.True(Grey("BoutonGPS"));
			p.Do("click Achievements", "click Ranking", "click BoutonGPS");
			Assert.True(p.Said("achievements screen shown") && p.Said("leaderboards screen shown") && p.Said("Google Play: signed out"));
			Assert.False(Grey("BoutonGPS"));
		}

		// Sign in, post the balance, invite, sign out.
		[Fact]
		public void FacebookSignsInPostsInvitesAndOut() {
			Play p = new Play("Garage").Do("click BoutonFB", "answer facebook yes");
			Assert.True(p.Said("profile picture") && Grey("BoutonFB"));
			EncryptedPlayerPrefs.keys = Keys;
			EncryptedPlayerPrefs.SetInt("Sticker", 1234);
			p.Do("click PostToWall", "answer fbdialog {}", "click Invite", "answer fbdialog {\"request\":\"1\",\"to\":[\"2\"]}", "click BoutonFB");
			Assert.True(p.Said("Je viens d'atteindre 1234 dollars") && p.Said("Request sent") && p.Said("Facebook: signed out"));
			Assert.False(Grey("BoutonFB"));
		}

		// A message without this version offers the store; analytics hits.
		[Fact]
		public void UpdateCheckOpensTheStoreAndAnalyticsTracks() {
			Play p = new Play("Menu").Do("answer message Version 2.0", "close", "click BoutonGPS");
			Assert.True(p.Said("New update available") && p.Said("URL opened: https://play.google.com/store"));
			Assert.Equal(new[] { "view Menu", "event Button Click / GooglePlay / Connexion" }, SA_Singleton<AndroidGoogleAnalytics>.instance.hits);
			Assert.True(SA_Singleton<AndroidGoogleAnalytics>.instance.tracking);
		}

		// A finished run (the game scene's DataManager.saveResults makes this call): achievements by
		// tier, inclusive bounds, the four scores and the two cloud slots.
		[Fact]
		public void RunReportsAchievementTiersScoresAndCloudSlots() {
			Play p = new Play("Menu", ("PlayerLevel", 12)).Do("click BoutonGPS", "answer google yes");
			EncryptedPlayerPrefs.keys = Keys;
			EncryptedPlayerPrefs.SetInt("Sticker", 500);
			GooglePlaySavingScoring.SaveAndScore("", 3500, 999, 59.9f, 16000, 2000);
			string[] unlocked = { "DISTANCE_1", "DISTANCE_2", "DISTANCE_3", "BONUS_1", "BONUS_2", "MONEY_1", "MONEY_5", "TIME_1" };
			string[] locked = { "DISTANCE_4", "BONUS_3", "SCORE_1", "TIME_2" };
			foreach (string a in unlocked) Assert.NotNull(GooglePlayManager.instance.GetAchievement("ACHIEVEMENT_" + a + "_ID"));
			foreach (string a in locked) Assert.Null(GooglePlayManager.instance.GetAchievement("ACHIEVEMENT_" + a + "_ID"));
			Assert.True(p.Said("score 59 submitted to LEADERBOARD_SURVIVAL_ID") && p.Said("score 999 submitted to LEADERBOARD_HIGHSCORE_ID"));
			Assert.Equal("500", Slot(0));
			Assert.Equal("12", Slot(1));
			p.Do("load Game_SceneParis", "frames 1");
			Assert.Equal("Online", Play.Get<UILabel>("ScoreConnection").text);
			Assert.Equal("3500 m", Play.Get<UILabel>("ScoreDistance").text);
			Assert.Equal("16000 $", Play.Get<UILabel>("ScoreMoney").text);
		}

		// Signed out: nothing reported, the load error shown, nothing saved.
		[Fact]
		public void SignedOutRunReportsNothing() {
			Play p = new Play("Menu");
			GooglePlaySavingScoring.SaveAndScore("", 5000, 5000, 100f, 5000, 5000);
			Assert.Empty(GooglePlayManager.instance.achievements);
			Assert.Empty(GoogleCloudManager.instance.states);
			Assert.True(p.Said("Achievments Loaded error") && p.Said("not submitted, signed out"));
		}

		// A cloud conflict is written back with the data and version it carries.
		[Fact]
		public void CloudConflictIsResolvedWithItsVersion() {
			new Play("Menu").Do("click BoutonGPS", "answer google yes");
			GooglePlaySavingScoring.SaveAndScore("", 0, 0, 0f, 0, 0);
			string version = null;
			GoogleCloudManager.instance.addEventListener("state_resolved", e => version = (e.data as GoogleCloudResult).resolvedVersion);
			GoogleCloudManager.instance.dispatch("state_conflict", new GoogleCloudResult(true, 0, Encoding.UTF8.GetBytes("900"), "v7"));
			Assert.Equal("900", Slot(0));
			Assert.Equal("v7", version);
		}

		// Offline bests, kept by the runs' saves: a crash far down the road, then a short run paused long and ended from the
		// pause panel; the leaderboard dialog and the score screen show the best of each.
		[Fact]
		public void OfflineScoresShowTheBestOfEachRun() {
			Play p = new Play("Game_SceneParis", ("choixSens", 2), ("CarteSelect", "Paris")).Do("frames 160", "hold accel 300");
			DataManager d = DataManager.instance;
			string best = "Distance : " + d.getScore() + " m\nTime : {0} s\nMoney : " + d.getMoneyEarned() + " $\nScore : " + d.getTotalScore() + " pts";
			p.Do("click Restart", "frames 160", "hold accel 10", "click Pause", "frames 1500", "click EndGame");
			string time = Play.Get<UILabel>("endGameTime").text.Split(' ')[0];
			p.Do("click Menu", "click Leaderboard");
			Assert.True(p.Said(string.Format(best, time)));
			p.Do("load Game_SceneParis");
			Assert.Equal("Offline", Play.Get<UILabel>("ScoreConnection").text);
			Assert.Equal(time + " s", Play.Get<UILabel>("ScoreTime").text);
		}

		// Refused sign-ins leave the buttons as they were; a cancelled invite; a message with this version.
		[Fact]
		public void RefusalsCancelAndCurrentVersion() {
			Play p = new Play("Menu").Do("answer message Version 1.0", "click Ranking", "close", "answer google no");
			Assert.False(p.Said("New update available"));
			Assert.True(p.Said("sign-in refused") && !Grey("BoutonGPS"));
			p.Do("load Garage", "click BoutonFB", "answer facebook no", "click Invite", "answer fbdialog {\"cancelled\":true}");
			Assert.True(p.Said("Request cancelled") && !p.Said("Request sent") && !Grey("BoutonFB"));
		}
	}
}
