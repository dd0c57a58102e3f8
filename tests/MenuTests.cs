/*
 * Drives the Menu scene, either alone or entered from the garage with its chosen car. Play replays
 * clicks, keys, toggles, selections, frame steps and answers from the store and ad services. The
 * tests then check panels, PlayerPrefs, the balance and what Play reports as said. FromGarage goes
 * through the garage's validation so that the carried car and the mode panel exist. Money is read
 * from the encrypted Sticker key. The later tests check the rules: locked maps, purchases and
 * rewards paid once, and the interstitial count.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests {
	public class MenuTests {
		// The menu entered from the garage, its first car chosen: ValidateSelection carries the car (tag savePlayerCar) and JOUER.
		static Play FromGarage(params (string, object)[] prefs) {
			// A new save owns the first car, so validating it loads the menu with the carried car
			// and the mode choice open.
			return new Play("Garage", prefs).Do("click ValidateCar", "click ValidateSelection");
		}
		static Car Carried() { return GameObject.FindWithTag("savePlayerCar").GetComponent<Car>(); }

		static Play Menu(params (string, object)[] prefs) { return new Play("Menu", prefs); }
		static int Money() { return EncryptedPlayerPrefs.GetInt("Sticker"); }

		[Fact]
		public void TitleNavigation() {
			Play p = Menu().Do("click Play");
			Assert.True(Play.Get("PopupTitle").activeSelf);
			p.Do("click ClosePopupTitle", "click Shop");
			Assert.True(Play.Get("PanelShop").activeSelf && !Play.Get("PanelTitle").activeSelf);
			p.Do("click BackShop", "click Options");
			Assert.False(p.Said("Play Games: signed out"));
			p.Do("click Credits", "click BackCredit", "click Tutorial");
			Assert.True(Play.Get("Panel_Tuto").activeSelf && Play.Get("PanelOptions").activeSelf);
			// Escape on the title opens the exit prompt; Non closes it and Oui quits.
			p.Do("click BackTuto", "click BackOption", "key Escape");
			Assert.True(Play.Get("Panel_backAndroid").activeSelf && Play.Get("PanelTitle").activeSelf);
			p.Do("click Non");
			Assert.False(Play.Get("Panel_backAndroid").activeSelf);
			p.Do("key Escape", "click Oui");
			Assert.True(p.Said("Application quit"));
		}

		[Fact]
		public void FreeRunKeepsTheCarOnTheMap() {
			Play p = FromGarage();
			Car car = Carried();
			Assert.True(Play.Get("PanelSelectMode").activeSelf);
			Assert.Null(Play.Get("JOUER(Clone)"));
			// A free run to Paris stores choixSens 3, puts the Paris cubemap on the car body, and
			// keeps the carried car active after the load.
			p.Do("click BackMode", "click Play", "click Infini", "click bouton_Paris");
			Assert.True(p.Said("scene Game_SceneParis"));
			Assert.Same(car.cubemapParis, car.meshRenderer.materials[0].GetTexture("_Cubemap"));
			Assert.Equal("Paris", PlayerPrefs.GetString("CarteSelect"));
			Assert.Equal(3, PlayerPrefs.GetInt("choixSens"));
			Assert.True(car != null && car.gameObject.activeSelf);
		}

		[Fact]
		public void SettingsAreSavedAndTheMusicPlays() {
			Play p = Menu(("Musique", "oui")).Do("click Options", "select Langage French", "toggle ToggleBruitage off",
				"toggle ToggleMusique off", "toggle ToggleVibreur off", "toggle ToggleMusique on");
			Assert.Equal("French", PlayerPrefs.GetString("LangageSelect"));
			// The Klingon choice is saved, but the localization stays on French.
			p.Do("select Langage Klingon");
			Assert.Equal("Klingon", PlayerPrefs.GetString("LangageSelect"));
			Assert.Equal("French", I2.Loc.LocalizationManager.CurrentLanguage);
			Assert.Equal("non", PlayerPrefs.GetString("bruitage"));
			Assert.Equal("oui", PlayerPrefs.GetString("Musique"));
			Assert.Equal("non", PlayerPrefs.GetString("Vibreur"));
			AudioSource song = Play.Get<AudioSource>("Musique(Clone)");
			AudioClip first = song.clip;
			Assert.True(song.isPlaying);
			// At 50 frames a second, the clip length plus 0.6 s steps past the end of the first
			// song; music is still playing afterwards with a clip set.
			p.Do("frames " + (int)((first.length + 0.6f) * 50));
			Assert.True(song.isPlaying && song.clip != null);
			// Reloading the menu leaves only one object tagged musiqueSong.
			p.Do("load Menu");
			Assert.Single(GameObject.FindGameObjectsWithTag("musiqueSong"));
		}

		[Fact]
		public void ShopScreensAndMoney() {
			Play p = Menu().Do("click Shop", "click GoToFreeCash");
			Assert.True(Play.Get("FreeCash").activeSelf && !Play.Get("ShopScene").activeSelf);
			// The balance is set while the free cash screen is open, and opening the shop screen
			// shows it.
			EncryptedPlayerPrefs.SetInt("Sticker", 1234);
			p.Do("click GoToShopScene");
			Assert.True(Play.Get("ShopScene").activeSelf && !Play.Get("FreeCash").activeSelf);
			Assert.Equal("1234", Play.Get<UILabel>("LabelMoney").text);
			p.Do("click BackShop");
			Assert.True(Play.Get("PanelTitle").activeSelf);
		}

		[Fact]
		public void BuyCoinsUnpaid() {
			// Until the store answers, buying only reports that it isn't initialized; a purchase
			// that goes unpaid adds nothing.
			Play p = Menu().Do("click Shop", "click BuyCoins1");
			Assert.True(p.Said("Store not initialized"));
			p.Do("answer store yes");
			p.Do("click BuyCoins1");
			Assert.True(p.Said("purchase of coins_10000 asked, not paid"));
			Assert.Equal(0, Money());
		}

		[Fact]
		public void VideoRewards() {
			Play p = Menu().Do("click Shop", "click GoToFreeCash");
			// AdColony pays 500 and Unity Ads pays 750 once ready, for 1250 in all; before it is
			// ready, the Unity Ads button only asks the player to wait.
			p.Do("answer adcolony ready");
			p.Do("click WatchVideo");
			p.Do("answer adcolony finished");
			Assert.True(p.Said("500 $ earned"));
			p.Do("click UnityAds");
			Assert.True(p.Said("Wait loading video"));
			p.Do("answer unityads ready");
			p.Do("click UnityAds");
			Assert.Equal(1250, Money());
			Assert.Equal("1250", Play.Get<UILabel>("LabelMoney").text);
		}

		[Fact]
		public void AdMobBannersPerScreen() {
			Play p = FromGarage();
			// Entering from the garage creates the fifth banner, kept at index 4.
			Assert.True(p.Said("banner 5 created"));
			Assert.Equal("YOUR_ADMOB_BANNER_ID_ENDBOT", AndroidAdMobController.instance.banners[4].unitId);
			// The map screen hides every banner; going back to the garage shows banner 1.
			p.Do("click Infini", "click BackCarte");
			Assert.True(AndroidAdMobController.instance.banners.TrueForAll(b => !b.IsVisible));
			p.Do("click BackMode", "click Garage");
			Assert.True(p.Said("banner 1 shown") && p.Said("scene Garage"));
		}

		// ---- the rules

		[Fact]
		public void MapLocks() {
			// A4 stays locked here with Carte2 at 2, while MissionTests open it with Carte2 at 1.
			// Each of these five maps has its collider off, the _locked sprite and no click type.
			Play p = FromGarage(("Carte4", 1), ("Carte2", 2), ("Carte6", 1));
			Car car = Carried();
			p.Do("click Infini");
			foreach (string locked in new[] { "bouton_A4", "bouton_PeriphSud", "bouton_PeriphNord", "bouton_A12-A13", "bouton_A14" }) {
				Assert.False(Play.Get<BoxCollider>(locked).enabled);
				Assert.Equal(locked + "_locked", Play.Get<UISprite>(locked).spriteName);
				Assert.Equal(ClickType.None, Play.Get<GUIClickEventReceiver>(locked).clickType);
			}
			p.Do("click bouton_A4");
			Assert.True(p.Said("bouton_A4 does not take clicks"));
			// A3 is open; choosing it stores A3 and gives the car cubemapForet.
			p.Do("click bouton_A3");
			Assert.Equal("A3", PlayerPrefs.GetString("CarteSelect"));
			Assert.Same(car.cubemapForet, car.meshRenderer.materials[0].GetTexture("_Cubemap"));
		}

		[Fact]
		public void PurchasePaidOnceIsAddedOnceAndSaved() {
			// With the store and Play Games connected and the next purchase paid, a double click
			// on BuyCoins2 adds 50000 once after a frame. The cloud state holds the balance as
			// UTF-8 text.
			Play p = Menu().Do("click Shop");
			p.Do("answer store yes");
			GooglePlayConnection.instance.connect();
			GooglePlayConnection.instance.FinishConnect(true);
			AndroidInAppPurchaseManager.instance.payNextPurchase = true;
			p.Do("click BuyCoins2", "click BuyCoins2", "frames 1");
			Assert.Equal(50000, Money());
			Assert.Equal("50000", Play.Get<UILabel>("LabelMoney").text);
			Assert.Equal("50000", System.Text.Encoding.UTF8.GetString(GoogleCloudManager.instance.states[0]));
		}

		[Fact]
		public void EachRewardIsPaidOnce() {
			// Repeated finish answers and clicks pay each reward only once: 500 + 750 = 1250.
			Play p = Menu().Do("click Shop", "click GoToFreeCash", "click WatchVideo");
			p.Do("answer adcolony finished");
			p.Do("answer unityads ready");
			p.Do("click UnityAds", "click UnityAds");
			p.Do("answer adcolony ready");
			p.Do("click WatchVideo");
			p.Do("answer adcolony finished");
			p.Do("answer adcolony finished");
			Assert.Equal(1250, Money());
		}

		[Fact]
		public void EveryThirdInterstitialAttemptLoadsOne() {
			// Opening the menu and the first reload ask for no interstitial, and the second reload
			// asks for one. Once it has loaded it is shown, and two more reloads leave none
			// loading.
			Play p = Menu().Do("load Menu");
			Assert.False(p.Said("interstitial asked"));
			p.Do("load Menu");
			Assert.True(p.Said("interstitial asked"));
			p.Do("answer admob loaded");
			Assert.Equal(1, AndroidAdMobController.instance.interstitialsShown);
			p.Do("load Menu", "load Menu");
			Assert.False(AndroidAdMobController.instance.interstitialLoading);
			// Setting AdMob up again gives each of the five manager banners the banner id and
			// leaves them hidden.
			AdMob.isInit = false;
			AdMob.Init("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
			foreach (GoogleMobileAdBanner b in new[] { AdMobManager.bannerTopRight, AdMobManager.bannerTopMiddle, AdMobManager.bannerBotMiddle, AdMobManager.smartBottom, AdMobManager.smartTop })
				Assert.True(b.unitId == "YOUR_ADMOB_BANNER_ID" && !b.IsVisible);
		}
	}
}
