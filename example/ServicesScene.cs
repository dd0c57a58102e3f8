// The online services' parts of the scenes: Google Play, Facebook, the update check and analytics.
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		/// <summary>The title's Google Play buttons, the update check and the start of analytics.</summary>
		static void ServicesMenu(GameObject ui) {
			Add<GoogleAnalyticsManager>(Obj("GoogleAnalytics", ui));
			Add<GoogleAnalyticsScene>(Obj("AnalyticsMenu", ui), a => a.nameView = "Menu");
			Add<GCMSystem>(Obj("GCM", ui), g => g.appVersion = "1.0");

			GameObject gps = Button("BoutonGPS", ui);
			Add<BoutonGPS>(gps);
			Add<GoogleanalyticsButton>(gps, a => { a.nameEvent = "GooglePlay"; a.messageEvent = "Connexion"; });
			NGUIManager manager = Object.FindObjectOfType<NGUIManager>();
			if (manager != null) manager.buttonGPS = gps.GetComponent<UIButton>();

			Add<AchievementsButton>(Button("Achievements", ui));
			Add<BoutonAchievementSelectMode>(Button("AchievementsMode", ui));
			Add<RankingButton>(Button("Ranking", ui));
			Add<BoutonLeaderboard>(Button("Leaderboard", ui));
		}

		/// <summary>Facebook: sign-in, posting the balance, inviting friends.</summary>
		static void ServicesGarage(GameObject ui) {
			Add<GoogleAnalyticsScene>(Obj("AnalyticsGarage", ui), a => a.nameView = "Garage");
			Add<FacebookManager>(Obj("FacebookManager", ui));
			GameObject fb = Button("BoutonFB", ui);
			Add<BoutonFB>(fb);
			Add<GoogleanalyticsButton>(fb, a => { a.nameEvent = "Facebook"; a.messageEvent = "Connexion"; });
			Add<BoutonPostToWall>(Button("PostToWall", ui));
			Add<BoutonInvite>(Button("Invite", ui));
		}

		/// <summary>The player's best scores, online (the run's leaderboards) or offline.</summary>
		static void ServicesGame(GameObject ui) {
			Add<GoogleAnalyticsScene>(Obj("AnalyticsGame", ui), a => a.nameView = "Game");
			GameObject scores = Obj("Scores", ui);
			Add<ScoreManager>(scores, s => {
				s.idDistanceLeaderboard = "LEADERBOARD_DISTANCE_ID";
				s.idTimeLeaderboard = "LEADERBOARD_SURVIVAL_ID";
				s.idMoneyLeaderboard = "LEADERBOARD_MONEY_ID";
				s.idScoreLeaderboard = "LEADERBOARD_HIGHSCORE_ID";
				s.labelConnection = Label("ScoreConnection", scores);
				s.labelDistance = Label("ScoreDistance", scores);
				s.labelTime = Label("ScoreTime", scores);
				s.labelMoney = Label("ScoreMoney", scores);
				s.labelScore = Label("ScoreScore", scores);
			});
		}
	}
}
