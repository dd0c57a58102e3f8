// The "Menu" scene: the title, its popups, the free-run maps, settings and the shop.
using I2.Loc;
using UnityEngine;

namespace Example {
	public static partial class Scenes {
		static void Menu() {
			GameObject ui = Obj("UI Root");
			Add<UIRoot>(ui);
			Add<REsizePanel>(ui);
			Add<Quit_script>(ui);
			NGUIManager ngui = Add<NGUIManager>(ui);
			// These are the two languages offered by the popup list in the settings.
			LocalizationManager.AddLanguage("English");
			LocalizationManager.AddLanguage("French");

			// The title: play, garage, shop, options and the quit panel's button.
			GameObject title = Obj("PanelTitle", ui);
			GameObject titleMenu = Obj("TitleMenu", title);
			GameObject popup = Obj("PopupTitle", ui, null, false);
			GameObject quit = Obj("Panel_backAndroid", ui, null, false);
			// Each title button also clears the title popup and the quit panel through
			// cleanOtherPop before its own click type acts.
			foreach (var b in new[] { ("Play", ClickType.Play), ("Garage", ClickType.Garage), ("Shop", ClickType.Shop), ("Options", ClickType.Option) }) {
				GameObject go = Button(b.Item1, titleMenu);
				Add<cleanOtherPop>(go, c => c.otherADelete = new[] { popup, quit });
				Click(go, b.Item2);
			}
			// Quit only activates the quit panel; the Oui and Non buttons inside it do the rest.
			Add<UIButtonActivate>(Button("Quit", titleMenu), a => a.target = quit);

			// Play without a chosen car: the popup that sends to the garage.
			Label("LabelPopupTitle", popup, "Choose a car in the garage first");
			PopupTitle popupTitle = Add<PopupTitle>(popup, p => p.nguiTitle = title);
			Add<ClosePopupTitle>(Button("ClosePopupTitle", popup), c => c.relativePopUp = popupTitle);

			// Back key: leave the game or not.
			Add<QuitDef>(Button("Oui", quit));
			// Oui and Non are set up the same way here, since neither gets any field set.
			Add<QuitDef>(Button("Non", quit));

			// The mode choice (the missions helper adds its "Missions" button here) and the free-run maps.
			GameObject mode = Obj("PanelSelectMode", ui, null, false);
			Click(Button("Infini", mode), ClickType.Infini);
			Click(Button("BackMode", mode), ClickType.Back);
			GameObject carte = Obj("PanelCarte", ui, null, false);
			// Each pair holds a button name and the map name handed to the click receiver.
			foreach (var m in new[] { ("bouton_Paris", "Paris"), ("bouton_A4", "A4"), ("bouton_PeriphSud", "PeriphS"), ("bouton_A3", "A3"),
					("bouton_PeriphNord", "PeriphN"), ("bouton_A12-A13", "A12"), ("bouton_A14", "A14") }) {
				GameObject go = Button(m.Item1, carte);
				go.tag = "choixInfini";
				// The locked look is named after the button, for example "bouton_A14_locked".
				go.GetComponent<UIButton>().disabledSprite = m.Item1 + "_locked";
				// A map button has no click type of its own; it carries only the map name.
				Add<GUIClickEventReceiver>(go, r => { r.clickType = ClickType.None; r.nameChoixCarte = m.Item2; });
				Add<ActiveOrLockBCarte>(go, a => a.uiTarget = go.GetComponent<UISprite>());
			}
			Click(Button("BackCarte", carte), ClickType.backSelect);

			// Settings: language, sound effects, music, vibration; credits and the tutorial.
			GameObject options = Obj("PanelOptions", ui, null, false);
			GameObject lang = Obj("Langage", options);
			// The starting value "None" is not one of the two items.
			UIPopupList list = Add<UIPopupList>(lang, l => { l.items.Add("English"); l.items.Add("French"); l.value = "None"; });
			GUIClickEventReceiver langReceiver = Click(lang, ClickType.None);
			// Language changes reach the receiver through the list's onChange rather than a click
			// type.
			EventDelegate.Add(list.onChange, langReceiver.OnValueChangeLangage);
			Add<LanguageSelection>(lang);
			foreach (var t in new[] { "ToggleBruitage", "ToggleMusique", "ToggleVibreur" }) {
				GameObject go = Obj(t, options);
				Add<BoxCollider>(go);
				UIToggle toggle = Add<UIToggle>(go, x => x.value = true);
				GUIClickEventReceiver r = Click(go, ClickType.None);
				// The handler is chosen by the toggle's name: sound effects, music, and anything
				// else goes to vibration. The cast gives the conditional one delegate type.
				EventDelegate.Add(toggle.onChange, t == "ToggleBruitage" ? r.OnValueChangeSoundB : t == "ToggleMusique" ? (EventDelegate.Callback)r.OnValueChangeSoundM : r.OnValueChangeVibror);
			}
			Click(Button("Credits", options), ClickType.credit);
			Click(Button("Tutorial", options), ClickType.tutorial);
			Click(Button("BackOption", options), ClickType.backOption);
			// The tutorial panel is a hidden child of the options panel, tagged "tuto".
			GameObject tuto = Obj("Panel_Tuto", options, "tuto", false);
			Click(Button("BackTuto", tuto), ClickType.backTuto);
			GameObject credits = Obj("PanelCredits", ui, null, false);
			Click(Button("BackCredit", credits), ClickType.backcredit);

			// The shop: coins to buy, and the free cash screen with the video rewards.
			GameObject shop = Obj("PanelShop", ui, null, false);
			UILabel money = Label("LabelMoney", shop);
			Add<ShopManager>(shop, s => { s.isCashShop = true; s.labelPlayerMoney = money; });
			GameObject shopScene = Obj("ShopScene", shop);
			GameObject freeCash = Obj("FreeCash", shop, null, false);
			// Each pack maps a product id to the number of coins added.
			foreach (var p in new[] { ("BuyCoins1", "coins_10000", 10000), ("BuyCoins2", "coins_50000", 50000), ("BuyCoins3", "coins_150000", 150000) })
				Add<BoutonBuyShop>(Button(p.Item1, shopScene), b => { b.idProductToPurchase = p.Item2; b.amountToAdd = p.Item3; });
			Add<BoutonGoToFreecash>(Button("GoToFreeCash", shopScene), b => { b.ShopScene = shopScene; b.FreeCash = freeCash; });
			// A watched video earns 500, through the first AdColony zone.
			Add<BoutonWatchVideo>(Button("WatchVideo", freeCash), b => { b.moneyToEarn = 500; b.idZone = AdColonyManager.idZone1; });
			Add<UnityadsLaunch>(Button("UnityAds", freeCash));
			Add<BoutonGoToShopScene>(Button("GoToShopScene", freeCash), b => { b.ShopScene = shopScene; b.FreeCash = freeCash; });
			Click(Button("BackShop", shop), ClickType.Back);

			// The services behind: ads, music, the loading screen.
			AdMobStart();
			Add<AdColonyManager>(Obj("AdColony"));
			Add<unityadsinit>(Obj("UnityAdsInit"));
			Add<MusicManage>(Obj("MusicManager"), m => m.audclip = new[] { new AudioClip("track1", 95), new AudioClip("track2", 120) });
			Add<loadingSc>(Obj("LoadingScreen"), l => l.loadingTexture = new Texture2D(4, 4));

			ngui.titleNGUI = title;
			ngui.titleMenuNGUI = titleMenu;
			ngui.selectModeNGUI = mode;
			ngui.carteNGUI = carte;
			ngui.selectOption = options;
			ngui.creditGui = credits;
			ngui.shopNGUI = shop;
			ngui.titlePopUp = popupTitle;
			// The missions helper builds its own panel and returns it for the NGUIManager.
			ngui.missionsNGUI = MissionsMenu(ui);
			ServicesMenu(ui);
		}

		/// <summary>
		/// The receiver is returned so that callers can attach change handlers to it, as the
		/// language list and the toggles do.
		/// </summary>
		static GUIClickEventReceiver Click(GameObject go, ClickType type) {
			return Add<GUIClickEventReceiver>(go, r => r.clickType = type);
		}

		/// <summary>The music object that MusicManage loads: it carries the song across scenes.</summary>
		static void RegisterMenuPrefabs() {
			Engine.RegisterPrefab("Musique", () => {
				GameObject go = Obj("Musique", null, "musiqueSong");
				// The song source does not start playing by itself when the object is created.
				Add<AudioSource>(go, a => a.playOnAwake = false);
				return go;
			});
		}
	}
}
