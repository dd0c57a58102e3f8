// The "Garage" scene: the cars, their upgrades, wheels, paint and stickers, and the shop screens.
// Creation order is the order of Awake and Start: the money (PlayerMoney sets the save keys), the
// first launch, then the car manager before the managers and items that read its visible car.
using UnityEngine;
using Edelweiss.DecalSystem;

namespace Example {
	public static partial class Scenes {
		static void Garage() {
			GameObject cam = Obj("Main Camera", null, "MainCamera");
			Add<Camera>(cam);
			// The camera sits at z = 4 and each car at z = 10, so the car on show is six units
			// further along z than the camera.
			cam.transform.position = new Vector3(0, 1, 4);

			PlayerMoney money = Add<PlayerMoney>(Obj("PlayerMoney"));
			// PlayerLevel shares the money object; the wheels manager and the car manager both
			// receive it as their playerDataManager.
			PlayerLevel level = Add<PlayerLevel>(money.gameObject);
			// Its links to the car manager, the wheels manager and the money are set only near the
			// end of this method, once those objects exist.
			FirstInitialisation first = Add<FirstInitialisation>(Obj("FirstInitialisation"));

			// The UI lives away from the car, so that a drag on the car does not hit a button.
			GameObject ui = Obj("UI Root");
			// The garage UI goes to y = -1000, the opposite side from the game scene's UI at
			// +1000.
			ui.transform.position = new Vector3(0, -1000, 0);
			Add<UIRoot>(ui);
			Add<ResizeTune>(ui);

			// Stickers: the five areas on the car, the bin, and one decal projector per sticker.
			EmplacementManager places = Add<EmplacementManager>(Obj("EmplacementManager"));
			// Each marker is a child of the EmplacementManager object, placed at a world position
			// around the car's spot at z = 10. For example, the hood is 1.5 ahead (11.5), the
			// trunk 1.5 behind (8.5), the doors at x = ±1, and the roof is higher at y = 1.5.
			Transform Mark(string name, Vector3 at) { GameObject m = Obj(name, places.gameObject); m.transform.position = at; return m.transform; }
			places.capot = Mark("PosCapot", new Vector3(0, 1, 11.5f));
			places.porteDroite = Mark("PosPorteDroite", new Vector3(1, 0.7f, 10));
			places.coffre = Mark("PosCoffre", new Vector3(0, 1, 8.5f));
			places.porteGauche = Mark("PosPorteGauche", new Vector3(-1, 0.7f, 10));
			places.toit = Mark("PosToit", new Vector3(0, 1.5f, 10));
			// The bin is 100 units below everything, and it is where the projectors start.
			places.trash = Mark("Trash", new Vector3(0, -100, 0));
			GameObject decals = Obj("StickerDecals");
			Add<DS_Decals>(decals);
			// The four projectors match the four Sticker buttons made further down, so the two
			// counts change together.
			places.listProjector = new DS_DecalProjector[4];
			for (int i = 0; i < 4; i++) {
				places.listProjector[i] = Add<DS_DecalProjector>(Obj("Projector" + i, decals));
				// Each projector starts at the bin, (0, -100, 0), out of sight.
				places.listProjector[i].transform.position = places.trash.position;
			}
			// The decals updater sits on the same object as DS_Decals.
			places.runtimeDecalsUpdater = Add<RuntimeDecalsUpdater>(decals);

			// The managers come after the sticker places, so the StickerManager is linked back
			// into the places only after it exists.
			CarManager carManager = Add<CarManager>(Obj("CarManager"));
			WheelsManager wheels = Add<WheelsManager>(Obj("WheelsManager"));
			ColorManager colors = Add<ColorManager>(Obj("ColorManager"));
			StickerManager stickers = Add<StickerManager>(Obj("StickerManager"));
			UpgradeManager upgrades = Add<UpgradeManager>(Obj("UpgradeManager"));
			places.stickerManager = stickers;

			// The cars, on the turntable; only the chosen one is shown.
			GameObject crash = Obj("SonCrash", null, null, false);
			Add<AudioSource>(crash);
			// Each tuple holds the name, the price, the jaugeSound value, then the four levels of
			// acceleration, braking, direction and top speed, in the order the Car setup reads
			// them as Item1 to Item7.
			var specs = new[] {
				("Citadine", 0, 1, new float[] { 2, 2.4f, 2.8f, 3.2f }, new float[] { 20, 24, 28, 32 }, new float[] { 3, 3.5f, 4, 4.5f }, new float[] { 180, 200, 220, 240 }),
				("Coupe", 20000, 2, new float[] { 2.5f, 3, 3.5f, 4 }, new float[] { 25, 30, 35, 40 }, new float[] { 3.5f, 4, 4.5f, 5 }, new float[] { 210, 230, 250, 270 }),
				("Sportive", 60000, 3, new float[] { 3, 3.5f, 4, 4.5f }, new float[] { 30, 35, 40, 45 }, new float[] { 4, 4.5f, 5, 5.5f }, new float[] { 240, 260, 280, 300 }),
			};
			// The cars array keeps the order of specs, and this order becomes the car manager's
			// item list.
			Car[] cars = new Car[specs.Length];
			for (int i = 0; i < specs.Length; i++) {
				var s = specs[i];
				// Every car starts inactive, tagged "Car", and all of them share the same spot on
				// the turntable.
				GameObject go = Obj(s.Item1, null, "Car", false);
				go.transform.position = new Vector3(0, 0, 10);
				// The box is centred 0.75 up and is 1.5 tall, so its bottom is level with the
				// car's origin (0.75 - 0.75 = 0).
				Add<BoxCollider>(go, b => { b.center = new Vector3(0, 0.75f, 0); b.size = new Vector3(2, 1.5f, 4); });
				// The body gets two materials, "peinture" then "lambert"; the wheels get a single
				// "roue" material.
				MeshRenderer body = Add<MeshRenderer>(Obj("carrosserie", go), r => r.materials = new[] { new Material("peinture"), new Material("lambert") });
				MeshRenderer roues = Add<MeshRenderer>(Obj("roues", go), r => r.materials = new[] { new Material("roue") });
				GameObject turnTable = Obj("turnTable", go), carDecals = Obj("Decals", go), touch = Obj("touchPoint", go);
				RotateCar rotate = Add<RotateCar>(go);
				cars[i] = Add<Car>(go, c => {
					c.nameItem = s.Item1; c.priceItem = s.Item2; c.jaugeSound = s.Item3;
					c.meshRenderer = body; c.meshRendererRoue = roues;
					// the maps' reflections: blank placeholders
					c.cubemapParis = new Cubemap(); c.cubemapForet = new Cubemap(); c.cubemapTunnel = new Cubemap();
					c.cubemapPeriphSud = new Cubemap(); c.cubemapPeriphNord = new Cubemap();
					c.turnTable = turnTable; c.Decals = carDecals; c.touchPoint = touch; c.rotateCar = rotate;
					c.lvlFirstAcceleration = s.Item4;
					// Second-gear acceleration is half the first at each level. For the Citadine,
					// 2, 2.4, 2.8 and 3.2 become 1, 1.2, 1.4 and 1.6.
					c.lvlSecAcceleration = System.Array.ConvertAll(s.Item4, a => a / 2);
					c.lvlBracking = s.Item5; c.lvlDirection = s.Item6; c.lvlSpeed = s.Item7;
					// Each price table has four entries, one per stat level. Level 0 is free and
					// each later step doubles, scaled by (i + 1).
					c.priceAcceleration = new[] { 0, 1000 * (i + 1), 2000 * (i + 1), 4000 * (i + 1) };
					c.priceBracking = new[] { 0, 800 * (i + 1), 1600 * (i + 1), 3200 * (i + 1) };
					c.priceDirection = new[] { 0, 700 * (i + 1), 1400 * (i + 1), 2800 * (i + 1) };
					c.priceSpeed = new[] { 0, 1500 * (i + 1), 3000 * (i + 1), 6000 * (i + 1) };
				});
				// Each garage car gets its own PlayerController and CarAudio, just as the car
				// carried into the game does.
				Add<PlayerController>(go);
				Add<CarAudio>(go, a => {
					a.MotSmallCrois = new AudioClip("moteur1", 3); a.MotMedCrois = new AudioClip("moteur2", 3); a.MotBigCrois = new AudioClip("moteur3", 3);
					a.skidClip = new AudioClip("derapage", 2); a.crashClip = new AudioClip("crash", 1); a.crashClipFum = new AudioClip("fumee", 2);
					// All three cars point to the one inactive "SonCrash" AudioSource object made
					// above.
					a.soncrashGame = crash;
				});
			}
			// What the choice of a car carries into the home scene beside the car.
			GameObject jouer = Obj("JOUER", null, null, false);

			// ---- the garage screen: money, car browsing (CarSystem) and the menus (ModifSystem)
			GameObject nguiGarage = Obj("NGUIGarage", ui);
			money.label = Label("MoneyLabel", nguiGarage);
			GameObject carSystemGo = Obj("CarSystem", nguiGarage);
			CarSystem carSystem = Add<CarSystem>(carSystemGo);
			// The browsing StatsManager gets only the four main sliders; the upgrades one below
			// also has a ghost slider per stat.
			StatsManager statsCar = Add<StatsManager>(Obj("StatsCar", carSystemGo), st => {
				st.acceleration = Slider("StatAcceleration", st.gameObject); st.speed = Slider("StatSpeed", st.gameObject);
				st.direction = Slider("StatDirection", st.gameObject); st.bracking = Slider("StatBracking", st.gameObject);
			});
			// One set of three clips is shared by the previous and next arrows.
			AudioClip low = new AudioClip("low", 1), med = new AudioClip("med", 1), high = new AudioClip("high", 1);
			GameObject prev = Button("PreviousCar", carSystemGo), next = Button("NextCar", carSystemGo);
			Add<AudioSource>(prev); Add<AudioSource>(next);
			Add<ChangeCarLeft>(prev, c => { c.carManager = carManager; c.low = low; c.Med = med; c.High = high; });
			Add<ChangeCarRight>(next, c => { c.carManager = carManager; c.low = low; c.Med = med; c.High = high; });
			GameObject buyCar = Button("BuyCar", carSystemGo);
			GameObject validateCar = Button("ValidateCar", carSystemGo);
			// This single price label is shared by the car manager, every Car and the CarSystem.
			UILabel priceCar = Label("PriceCar", carSystemGo);

			GameObject modifGo = Obj("ModifSystem", nguiGarage);
			ModifSystem modif = Add<ModifSystem>(modifGo);
			GameObject panelGlobal = Obj("PanelGlobal", modifGo);
			// Only the global panel starts active; upgrades, wheels, colors and stickers start
			// hidden.
			GameObject panelUpgrades = Obj("PanelUpgrades", modifGo, null, false);
			GameObject panelWheels = Obj("PanelWheels", modifGo, null, false);
			GameObject panelColors = Obj("PanelColors", modifGo, null, false);
			GameObject panelSticker = Obj("PanelSticker", modifGo, null, false);
			GameObject home = Button("ButtonHome", modifGo);
			GameObject credit = Obj("ButtonCredit", modifGo);
			// Menu puts a button under the global panel whose listener knows the car system, the
			// modif system and the car manager; only the click type differs.
			NGUIGarageListener Menu(string name, ClickTypeGarage type) {
				return Add<NGUIGarageListener>(Button(name, panelGlobal), l => { l.clickType = type; l.carSystem = carSystem; l.modifSystem = modif; l.carManager = carManager; });
			}
			// These four listeners are also handed to the car manager, as its upgrade, wheels,
			// colors and stickers buttons.
			NGUIGarageListener menuUpgrades = Menu("MenuUpgrades", ClickTypeGarage.OpenMenuUpgrades);
			NGUIGarageListener menuWheels = Menu("MenuWheels", ClickTypeGarage.OpenMenuJantes);
			NGUIGarageListener menuPaint = Menu("MenuPaint", ClickTypeGarage.OpenMenuPaint);
			NGUIGarageListener menuStickers = Menu("MenuStickers", ClickTypeGarage.OpenMenuSticker);
			Add<BoutonChangeNGUI>(Button("GoToShop", nguiGarage), b => b.type = ValChangeNGUI.GoToShop);

			// ---- the popup: buy (achat) or confirm (selection)
			GameObject popupGo = Obj("PopupGarage", ui, null, false);
			// The popup has two halves: "Achat" for buying and "Selection" for confirming a
			// choice.
			PopupGarage popup = Add<PopupGarage>(popupGo);
			GameObject achat = Obj("Achat", popupGo), selection = Obj("Selection", popupGo);
			UILabel messageBuy = Label("MessageBuy", achat, "Buy it ?");
			// Buy gets its upgrade helper (buyUpgrade) later, once the upgrades panel is built.
			Buy buy = Add<Buy>(Button("BuyButton", achat), b => { b.message = messageBuy; b.relativePopUp = popup; });
			GameObject close = Button("ClosePopup", achat);
			// The "No" label is handed to the popup as labelBuyBackButton.
			UILabel labelBack = Label("LabelBack", close, "No");
			Add<ClosePopup>(close, c => { c.message = messageBuy; c.relativePopUp = popup; });
			UILabel messageValidate = Label("MessageValidate", selection, "Continue ?");
			CloseValidatePopup closeValidate = Add<CloseValidatePopup>(Button("CloseValidatePopup", selection), c => c.relativePopUp = popup);
			// Confirming sends the player to the "Menu" scene with the JOUER object.
			ValidateSelection validate = Add<ValidateSelection>(Button("ValidateSelection", selection), v => {
				v.jouer = jouer; v.nameHomeLevel = "Menu"; v.message = messageValidate; v.relativePopUp = popup; v.carManager = carManager;
			});
			// The popup's fields are set only here, after both halves and their buttons exist.
			popup.carSystem = carSystem; popup.modifSystem = modif; popup.achat = achat; popup.achatBuyButton = buy;
			popup.labelBuyBackButton = labelBack; popup.selection = selection; popup.selectValidateButton = validate;
			popup.buttonCloseValidatePopup = closeValidate;
			// Opening the buy popup follows one pattern for each item type; only buyType and the
			// item manager change, as for the wheels below.
			Add<OpenBuyPopup>(buyCar, o => { o.buyType = BuyType.Car; o.popUp = popup; o.itemManager = carManager; });
			// The home button loads the same "Menu" level as the validation and is linked to it.
			Add<ReturnHome>(home, r => { r.buttonValidation = validate; r.nameHomeLevel = "Menu"; });
			// Back makes one back button per sub-panel, each linked to the same validation,
			// upgrade, modif, sticker and stats objects.
			BackToGlobal Back(string name, GameObject panel) {
				return Add<BackToGlobal>(Button(name, panel), b => { b.buttonValidation = validate; b.upgradeManager = upgrades; b.modifSystem = modif; b.stickerManager = stickers; b.statsCar = statsCar; });
			}
			// Validate binds a button to the shared popup for one item manager; it is used for the
			// cars, wheels, paint and stickers.
			void Validate(GameObject button, ItemManager manager) {
				Add<OpenValidatePopUp>(button, o => { o.popUp = popup; o.itemManager = manager; });
			}
			Validate(validateCar, carManager);

			// ---- upgrades: four stats, their next price, the stats and the next level's ghosts
			StatsManager statsUpgrades = Add<StatsManager>(Obj("StatsUpgrades", panelUpgrades), st => {
				// Each stat pairs its current slider with a ghost slider for the next level.
				st.acceleration = Slider("UpAcceleration", st.gameObject); st.accelerationGhost = Slider("GhostAcceleration", st.gameObject);
				st.speed = Slider("UpSpeed", st.gameObject); st.speedGhost = Slider("GhostSpeed", st.gameObject);
				st.direction = Slider("UpDirection", st.gameObject); st.directionGhost = Slider("GhostDirection", st.gameObject);
				st.bracking = Slider("UpBracking", st.gameObject); st.brackingGhost = Slider("GhostBracking", st.gameObject);
			});
			(Upgrade, UILabel, GameObject) Up(NameUpgrade n) {
				// The button is named after the enum value, for example "UpgradeAcceleration", and
				// its price label is named the same way, for example "PriceAcceleration".
				GameObject b = Button("Upgrade" + n, panelUpgrades);
				// Up returns the Upgrade, its price label and its validation icon; the icon starts
				// hidden.
				return (Add<Upgrade>(b, u => { u.nameUpgrade = n; u.upgradeManager = upgrades; }), Label("Price" + n, panelUpgrades), Obj("Icon" + n, b, null, false));
			}
			// The calls run in this order, Acceleration, Bracking, Direction, Speed, which sets
			// the order in which the buttons are created.
			var ua = Up(NameUpgrade.Acceleration); var ub = Up(NameUpgrade.Bracking); var ud = Up(NameUpgrade.Direction); var us = Up(NameUpgrade.Speed);
			upgrades.upgradeAcceleration = ua.Item1; upgrades.labelAcceleration = ua.Item2; upgrades.iconValidAcceleration = ua.Item3;
			upgrades.upgradeBracking = ub.Item1; upgrades.labelBracking = ub.Item2; upgrades.iconValidBracking = ub.Item3;
			upgrades.upgradeDirection = ud.Item1; upgrades.labelDirection = ud.Item2; upgrades.iconValidDirection = ud.Item3;
			upgrades.upgradeSpeed = us.Item1; upgrades.labelSpeed = us.Item2; upgrades.iconValidSpeed = us.Item3;
			upgrades.statsUpgrade = statsUpgrades;
			// The upgrade purchase button shares the buy message, the popup and the same four
			// validation icons that the upgrade manager holds.
			buy.buyUpgrade = Add<BuyUpgrade>(Button("BuyUpgrade", panelUpgrades), b => {
				b.message = messageBuy; b.popUp = popup;
				b.iconValidAcceleration = ua.Item3; b.iconValidBracking = ub.Item3; b.iconValidDirection = ud.Item3; b.iconValidSpeed = us.Item3;
			});
			Back("BackFromUpgrades", panelUpgrades);

			// ---- wheels: two groups of two
			GameObject group1 = Obj("GroupWheels1", panelWheels), group2 = Obj("GroupWheels2", panelWheels, null, false);
			Wheel[] wheelList = new Wheel[4];
			for (int i = 0; i < 4; i++) {
				// Wheels 0 and 1 go in the first group and 2 and 3 in the second, which starts
				// hidden.
				GameObject b = Button("Wheel" + i, i < 2 ? group1 : group2);
				// The copy k gives each setup lambda its own wheel index instead of the shared
				// loop variable.
				int k = i;
				wheelList[i] = Add<Wheel>(b, w => {
					// Prices are looked up by index, so Jante0 is free and Jante2 costs 5000.
					w.nameItem = "Jante" + k; w.priceItem = new[] { 0, 3000, 5000, 8000 }[k]; w.matWheel = new Material("jante" + k);
					w.priceWheel = Label("PriceWheel" + k, b); w.iconValidation = Obj("IconWheel" + k, b, null, false);
					w.normalWheel = Obj("NormalWheel" + k, b); w.equipedWheel = Obj("EquipedWheel" + k, b, null, false); w.wheelsManager = wheels;
				});
			}
			// Both groups are handed to the wheels manager in order, for the next and previous
			// buttons to page through.
			wheels.carManager = carManager; wheels.playerDataManager = level; wheels.listItem = wheelList; wheels.groupWheels = new[] { group1, group2 };
			Add<NextWheels>(Button("NextWheels", panelWheels), n => n.wheelsManager = wheels);
			Add<PreviousWheels>(Button("PreviousWheels", panelWheels), p => p.wheelsManager = wheels);
			Add<OpenBuyPopup>(Button("BuyWheel", panelWheels), o => { o.buyType = BuyType.Wheel; o.popUp = popup; o.itemManager = wheels; });
			Validate(Button("ValidateWheel", panelWheels), wheels);
			Back("BackFromWheels", panelWheels);

			// ---- paint: four colours and the colour picker
			var paints = new[] { ("Rouge", Color.red), ("Bleu", Color.blue), ("Noir", Color.black), ("Blanc", Color.white) };
			ColorGarage[] colorList = new ColorGarage[paints.Length];
			for (int i = 0; i < paints.Length; i++) {
				GameObject b = Button(paints[i].Item1, panelColors);
				// p is declared inside the loop body, so each lambda captures its own paint.
				var p = paints[i];
				colorList[i] = Add<ColorGarage>(b, c => {
					// The specular color is white for every paint; only the body color differs.
					c.nameItem = p.Item1; c.colorCar = p.Item2; c.colorSpec = Color.white; c.colorManager = colors;
					c.iconValidation = Obj("IconSelect" + p.Item1, b, null, false); c.iconEquip = Obj("IconEquip" + p.Item1, b, null, false);
				});
			}
			colors.carManager = carManager; colors.listItem = colorList;
			// Every car's base color is the first paint in the list, "Rouge".
			foreach (Car c in cars) c.baseColor = colorList[0];
			GameObject picker = Obj("ColorPicker", panelColors);
			Add<BoxCollider>(picker);
			// The picker's texture is a 100 by 100 Texture2D, and the box collider added just
			// before lets the picker be clicked.
			UITexture pickerTexture = Add<UITexture>(picker, t => t.mainTexture = new Texture2D(100, 100));
			// Placed at the centre of the screen: offsets from the screen's pixels to the texture's.
			Add<ColorPickNGUI>(picker, c => { c.uiTexture = pickerTexture; c.paramX = -590; c.paramY = -310; });
			Validate(Button("ValidatePaint", panelColors), colors);
			Back("BackFromPaint", panelColors);

			// ---- stickers: the areas, then the stickers for the chosen area
			GameObject panelPlaces = Obj("PanelEmplacements", panelSticker), panelStickers = Obj("PanelStickers", panelSticker, null, false);
			// View puts a UIRoot on a new top-level object at a world position.
			UIRoot View(string name, Vector3 at) { UIRoot r = Add<UIRoot>(Obj(name)); r.transform.position = at; return r; }
			// The main angle view and the normal view both sit at (0, 1, 4), the camera's own
			// position.
			stickers.mainAngleView = View("AngleView", new Vector3(0, 1, 4));
			stickers.normalView = View("NormalView", new Vector3(0, 1, 4));
			// There is one area button and one view per StickerEmplacement value. The view sits at
			// y = 3 and at z equal to the value's number; a value of 2 gives (0, 3, 2).
			foreach (StickerEmplacement e in System.Enum.GetValues(typeof(StickerEmplacement))) {
				UIRoot view = View("View" + e, new Vector3(0, 3, (int)e));
				Add<Emplacement>(Button(e.ToString(), panelPlaces), x => { x.stickerManager = stickers; x.stickerEmplacement = e; x.angleView = view; });
			}
			Sticker[] stickerList = new Sticker[4];
			for (int i = 0; i < 4; i++) stickerList[i] = Add<Sticker>(Button("Sticker" + i, panelStickers), s => s.stickerManager = stickers);
			stickers.listItem = stickerList; stickers.panelEmplacements = panelPlaces; stickers.panelStickers = panelStickers;
			Add<StickerCleaner>(Button("CleanSticker", panelStickers), c => c.stickerManager = stickers);
			// The sticker validation sits on the outer panel, so it stays visible whether the
			// areas or the stickers are shown.
			Validate(Button("ValidateStickers", panelSticker), stickers);
			Back("BackFromStickers", panelSticker);

			// ---- the managers' links
			carManager.listItem = cars; carManager.priceCar = priceCar; carManager.buttonBuyCar = buyCar.GetComponent<UIButton>();
			carManager.playerDataManager = level; carManager.statsCar = statsCar; carManager.statsUpgrades = statsUpgrades;
			carManager.upgradeManager = upgrades; carManager.wheelsManager = wheels; carManager.colorManager = colors;
			carManager.stickerManager = stickers; carManager.validateCarSystem = validate;
			carManager.buttonUpgrade = menuUpgrades; carManager.buttonWheels = menuWheels; carManager.buttonColors = menuPaint; carManager.buttonStickers = menuStickers;
			foreach (Car c in cars) c.priceCar = priceCar;
			first.carManager = carManager; first.wheelManager = wheels; first.playerMoney = money;
			// CarSystem receives the car manager and the stats as GameObjects rather than
			// components.
			carSystem.carManager = carManager.gameObject; carSystem.statsManager = statsCar.gameObject; carSystem.buttonPrevCar = prev;
			carSystem.buttonNextCar = next; carSystem.buttonBuyCar = buyCar; carSystem.buttonValidation = validateCar; carSystem.priceCar = priceCar.gameObject;
			modif.panelGlobal = panelGlobal; modif.panelUpgrades = panelUpgrades; modif.panelWheels = panelWheels; modif.panelColors = panelColors;
			modif.panelSticker = panelSticker; modif.buttonHome = home; modif.buttonCredit = credit; modif.carManager = carManager;
			modif.carSystem = carSystem; modif.statsUpgrades = statsUpgrades; modif.colorManager = colors;

			// ---- the shop screens: garage <-> shop <-> free cash, with the balance
			GameObject shop = Obj("NGUIShop", ui, null, false), freeCash = Obj("NGUIFreeCash", ui, null, false);
			// ChangeNGUI holds the three screens (garage, shop, free cash) that the
			// BoutonChangeNGUI buttons switch between.
			Add<ChangeNGUI>(Obj("ChangeNGUI", ui), c => { c.nGUIGarage = nguiGarage; c.nGUIShop = shop; c.nGUIFreeCash = freeCash; });
			UILabel shopMoney = Label("ShopMoney", shop);
			Add<ShopManager>(shop, s => { s.isCashShop = true; s.labelPlayerMoney = shopMoney; });
			Add<BoutonChangeNGUI>(Button("GoToGarage", shop), b => b.type = ValChangeNGUI.GoToGarage);
			Add<BoutonChangeNGUI>(Button("GoToFreeCash", shop), b => b.type = ValChangeNGUI.GoToFreeCash);
			// The shop has two ways to reach the free cash screen: a BoutonChangeNGUI and a tab
			// that knows both screens directly.
			Add<BoutonGoToFreecash>(Button("FreeCashTab", shop), b => { b.ShopScene = shop; b.FreeCash = freeCash; });
			Add<BoutonChangeNGUI>(Button("BackToShop", freeCash), b => b.type = ValChangeNGUI.GoToShoptoFree);
			Add<BoutonGoToShopScene>(Button("ShopTab", freeCash), b => { b.ShopScene = shop; b.FreeCash = freeCash; });

			// The ads: JOUER and ReturnHome hide the banners.
			AdMobStart();
			// The garage's services helper runs after the AdMob start.
			ServicesGarage(ui);
		}

		static UISlider Slider(string name, GameObject parent) {
			return Add<UISlider>(Obj(name, parent));
		}
	}
}
