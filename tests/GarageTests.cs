/*
 * Drives the Garage scene through Play, which opens it on the given prefs and replays clicks,
 * drags and key presses. The tests then read back PlayerPrefs, the encrypted balance and the UI
 * widgets. The helpers at the top look objects up by name at the moment they are called, so each
 * assertion sees the state that the last Do left. The first group follows one player action per
 * test. The second checks the rules behind those actions: money checks, the cap on carried-over
 * money, per-car wheels, colours and stickers, and one sticker per area.
 */
using Edelweiss.DecalSystem;
using UnityEngine;
using Xunit;

namespace Game.Tests {
	public class GarageTests {
		/// <summary>
		/// Each test starts from a new Play of the Garage scene; prefs are name and value pairs for
		/// the scene to find, such as ("PlayerMoney", 50000).
		/// </summary>
		static Play Garage(params (string, object)[] prefs) { return new Play("Garage", prefs); }
		/// <summary>
		/// The balance is read from the encrypted key Sticker; tests hand money in as PlayerMoney
		/// and read it back here.
		/// </summary>
		static int Money { get { return EncryptedPlayerPrefs.GetInt("Sticker"); } }
		static string Text(string name) { return Play.Get<UILabel>(name).text; }
		static bool Shown(string name) { return Play.Get(name).activeInHierarchy; }
		static float Bar(string name) { return Play.Get<UISlider>(name).value; }
		// Where the sticker's decal is shown (its projector as the decals last took it).
		static Vector3 Decal(int sticker) { return Play.Get<Decals>("StickerDecals").Find(Play.Get<DS_DecalProjector>("Projector" + sticker)).Position; }
		static Vector3 At(string name) { return Play.Get(name).transform.position; }

		// ---- one test for each thing the player does

		[Fact]
		public void FirstLaunchSeedsTheFirstCarAndBrowsingShowsEachCar() {
			EncryptedPlayerPrefs.keys = null; // a first launch: no script has set the keys yet
			Play p = Garage();
			// A first launch stores car index 0 as selected and owned, with its first wheel bought
			// and its stats at level 0.
			Assert.Equal(0, PlayerPrefs.GetInt("SelectedCar", -1));
			Assert.Equal(1, PlayerPrefs.GetInt("Citadine"));
			Assert.Equal(1, PlayerPrefs.GetInt("Citadine Jante0"));
			Assert.Equal(0, PlayerPrefs.GetInt("Citadine lvlSpeed", -1));
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerLevel", -1));
			Assert.True(EncryptedPlayerPrefs.HasKey("Sticker"));
			// PriceCar stays hidden while the shown car is owned.
			Assert.False(Shown("PriceCar"));

			// Coupe costs 20000; its speed bar shows 210 on a 400 scale and the ghost bar 230 for
			// the next level, while a locked car's upgrades read LOCK.
			p.Do("click NextCar");
			Assert.True(Shown("Coupe"));
			Assert.False(Shown("Citadine"));
			Assert.Equal("20000", Text("PriceCar"));
			Assert.True(Shown("PriceCar"));
			Assert.Equal(210f / 400, Bar("StatSpeed"), 3);
			Assert.Equal(230f / 400, Bar("GhostSpeed"), 3);
			Assert.Equal("LOCK", Text("PriceSpeed"));
			Assert.Equal("3000", Text("PriceWheel1"));

			// Sportive lies two steps past Coupe at 60000.
			p.Do("click NextCar", "click NextCar");
			Assert.True(Shown("Sportive"));
			Assert.Equal("60000", Text("PriceCar"));
			p.Do("click PreviousCar", "click PreviousCar", "click PreviousCar");
			Assert.True(Shown("Citadine"));

			// A drag of 100 turns the car about 2 degrees around its y axis.
			p.Do("drag Citadine 100");
			Assert.Equal(2f, Play.Get("Citadine").transform.rotation.eulerAngles.y, 2);
		}

		[Fact]
		public void BuyingACarTakesItsPriceAndUnlocksIt() {
			// Paying Coupe's 20000 out of 50000 leaves 30000; buying also seeds the car's upgrade
			// levels at 0, its first wheel, equipped wheel and colour, and closes the popup.
			Play p = Garage(("PlayerMoney", 50000));
			p.Do("click NextCar", "click BuyCar", "click BuyButton");
			Assert.Equal(30000, Money);
			Assert.Equal(1, PlayerPrefs.GetInt("Coupe"));
			Assert.Equal(0, PlayerPrefs.GetInt("Coupe lvlAcceleration", -1));
			Assert.Equal(1, PlayerPrefs.GetInt("Coupe Jante0"));
			Assert.Equal(0, PlayerPrefs.GetInt("Coupe EquipedWheel", -1));
			Assert.Equal(0, PlayerPrefs.GetInt("Coupe Color", -1));
			Assert.False(Shown("PopupGarage"));
			Assert.False(Shown("PriceCar"));

			// A second purchase of an owned car takes nothing and changes the popup's message;
			// closing the popup restores the default prompt.
			p.Do("click BuyCar", "click BuyButton");
			Assert.Equal("You already own this item !", Text("MessageBuy"));
			Assert.Equal(30000, Money);
			p.Do("click ClosePopup");
			Assert.Equal("Buy it ?", Text("MessageBuy"));
			Assert.True(Shown("NextCar"));
		}

		[Fact]
		public void AnUpgradeLevelIsBought() {
			// The first acceleration level costs 1000 (50000 to 49000); the price then shows the
			// next level at 2000, and the bars move to 2.4 and 2.8 on a scale of 5.
			Play p = Garage(("PlayerMoney", 50000));
			p.Do("click MenuUpgrades", "click UpgradeAcceleration", "click BuyUpgrade", "click BuyButton");
			Assert.Equal(49000, Money);
			Assert.Equal(1, PlayerPrefs.GetInt("Citadine lvlAcceleration"));
			Assert.Equal("2000", Text("PriceAcceleration"));
			Assert.Equal(2.4f / 5, Bar("UpAcceleration"), 3);
			Assert.Equal(2.8f / 5, Bar("GhostAcceleration"), 3);
			Assert.False(Shown("PopupGarage"));
		}

		[Fact]
		public void AWheelIsPreviewedBoughtAndEquipped() {
			Play p = Garage(("PlayerMoney", 50000));
			// NextWheels pages the list so that Wheel2 becomes visible; clicking it only previews
			// the wheel, swapping the material to jante2 before any money moves.
			p.Do("click MenuWheels", "click NextWheels", "click Wheel2");
			Assert.True(Shown("Wheel2"));
			Assert.Equal("jante2", Play.Get<MeshRenderer>("roues").material.name);
			// Wheel2 costs 5000 here (50000 to 45000); validating stores it as equipped and moves
			// the equipped marker from wheel 0 to wheel 2.
			p.Do("click BuyWheel", "click BuyButton", "click ValidateWheel", "click CloseValidatePopup");
			Assert.Equal(45000, Money);
			Assert.Equal(1, PlayerPrefs.GetInt("Citadine Jante2"));
			Assert.Equal(2, PlayerPrefs.GetInt("Citadine EquipedWheel"));
			Assert.True(Play.Get("EquipedWheel2").activeSelf);
			Assert.False(Play.Get("EquipedWheel0").activeSelf);
			// PreviousWheels brings back the first page, where Wheel0 is.
			p.Do("click PreviousWheels");
			Assert.True(Shown("Wheel0"));
		}

		[Fact]
		public void AColourIsPreviewedKeptOrDroppedAndPicked() {
			Play p = Garage();
			Material paint = Play.Get<MeshRenderer>("carrosserie").materials[0];
			p.Do("click MenuPaint", "click Bleu");
			Assert.Equal(Color.blue, paint.GetColor("_Color_car"));
			// A colour click only previews it; ValidatePaint keeps blue, stored as index 1, and
			// leaving the menu drops the unvalidated black preview back to the kept colour.
			p.Do("click ValidatePaint", "click CloseValidatePopup", "click Noir");
			Assert.Equal(Color.black, paint.GetColor("_Color_car"));
			p.Do("click BackFromPaint");
			Assert.Equal(1, PlayerPrefs.GetInt("Citadine Color"));
			Assert.Equal(Color.blue, paint.GetColor("_Color_car"));

			// The picker gives the pixel under the finger (the texture is at the screen's centre).
			((Texture2D)Play.Get<UITexture>("ColorPicker").mainTexture).SetPixel(50, 50, Color.green);
			// Dragging to 0 and then clicking picks the pixel set at the texture's centre, and the
			// picked colour is read back from _BaseColor.
			p.Do("click MenuPaint", "drag ColorPicker 0", "click ColorPicker");
			Assert.Equal(Color.green, Play.Get<MeshRenderer>("carrosserie").materials[0].GetColor("_BaseColor"));
		}

		[Fact]
		public void StickersArePlacedCleanedDroppedAndSaved() {
			Play p = Garage();
			// Choosing an area and then a sticker moves that sticker's decal onto the area's
			// marker; CleanSticker sends the decal to the Trash marker.
			p.Do("click MenuStickers", "click Capot", "click Sticker1");
			Assert.True(Shown("PanelStickers"));
			Assert.Equal(At("PosCapot"), Decal(1));
			p.Do("click CleanSticker");
			Assert.Equal(At("Trash"), Decal(1));
			// Validating stores the sticker number under the car and area key, here 1 under
			// Citadine stickerCapot.
			p.Do("click Sticker1", "click ValidateStickers", "click CloseValidatePopup");
			Assert.Equal(1, PlayerPrefs.GetInt("Citadine stickerCapot"));
			Assert.True(Shown("PanelEmplacements"));

			// A sticker already placed on another area can't be reused; leaving without validating
			// stores -1 for the area and sends its decal to Trash, while the validated sticker
			// stays in place.
			p.Do("click Toit", "click Sticker1");
			Assert.True(p.Said("impossible : sticker deja place ailleurs"));
			p.Do("click Sticker2");
			Assert.Equal(At("PosToit"), Decal(2));
			p.Do("click BackFromStickers");
			Assert.Equal(-1, PlayerPrefs.GetInt("Citadine stickerToit"));
			Assert.Equal(At("Trash"), Decal(2));
			Assert.Equal(At("PosCapot"), Decal(1));
		}

		[Fact]
		public void AnOwnedCarIsChosenAndCarriedHome() {
			// Coupe is owned through its pref; the first car's wheel choice is validated before
			// the cars are browsed.
			Play p = Garage(("Coupe", 1));
			p.Do("click MenuWheels", "click Wheel1", "click ValidateWheel", "click CloseValidatePopup", "click BackFromWheels");
			// Sportive, two steps on, isn't owned, so validation is refused and the confirm button
			// stays hidden.
			p.Do("click NextCar", "click NextCar", "click ValidateCar");
			Assert.Equal("You have to buy\nthis item first !", Text("MessageValidate"));
			Assert.False(Shown("ValidateSelection"));
			// Validating Coupe loads Menu and stores index 1; the car tagged savePlayerCar has a
			// Car named Coupe and no turnTable child.
			p.Do("click CloseValidatePopup", "click PreviousCar", "click ValidateCar", "click ValidateSelection");
			Assert.True(p.Said("scene Menu"));
			Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
			GameObject car = GameObject.FindWithTag("savePlayerCar");
			Assert.Equal("Coupe", car.GetComponent<Car>().nameItem);
			Assert.Null(car.transform.Find("turnTable"));
			Assert.True(Play.Get("PanelSelectMode").activeSelf); // JOUER, carried beside the car, opened the mode choice
		}

		[Fact]
		public void ReturnHomeGoesToTheMenu() {
			Play p = Garage();
			p.Do("click ButtonHome");
			Assert.True(p.Said("scene Menu"));
		}

		[Fact]
		public void ShopScreensAndTheBalance() {
			Play p = Garage(("PlayerMoney", 50000));
			// The garage, shop and free cash screens replace one another, and ShopMoney shows the
			// balance.
			p.Do("click GoToShop");
			Assert.False(Shown("NGUIGarage"));
			Assert.True(Shown("NGUIShop"));
			Assert.Equal("50000", Text("ShopMoney"));
			p.Do("click GoToFreeCash");
			Assert.True(Shown("NGUIFreeCash"));
			Assert.False(Shown("NGUIShop"));
			p.Do("click ShopTab");
			Assert.True(Shown("NGUIShop"));
			Assert.False(Shown("NGUIFreeCash"));
			p.Do("click FreeCashTab", "click BackToShop", "click GoToGarage");
			Assert.True(Shown("NGUIGarage"));
			Assert.False(Shown("NGUIShop"));
			Assert.False(Shown("NGUIFreeCash"));

			// The shop label follows the balance: after the 20000 purchase it reads 30000.
			p.Do("click NextCar", "click BuyCar", "click BuyButton", "click GoToShop");
			Assert.Equal("30000", Text("ShopMoney"));
		}

		// ---- the rules

		[Fact]
		public void PurchasesNeedTheMoneyAndAnOwnedCar() {
			// With 1200, Coupe at 20000 is refused and the popup stays open.
			Play p = Garage(("PlayerMoney", 1200));
			p.Do("click NextCar", "click BuyCar", "click BuyButton");
			Assert.Equal(1200, Money);
			Assert.Equal(0, PlayerPrefs.GetInt("Coupe"));
			Assert.True(Shown("PopupGarage"));
			// Menus stay closed while the shown car isn't owned.
			p.Do("click ClosePopup", "click MenuWheels");
			Assert.True(p.Said("impossible d'acceder aux menus"));
			Assert.False(Shown("PanelWheels"));

			// The speed upgrade is refused, while the 1000 acceleration level leaves 200, which is
			// too little for Wheel1.
			p.Do("click PreviousCar", "click MenuUpgrades", "click UpgradeSpeed", "click BuyUpgrade", "click BuyButton");
			Assert.Equal(1200, Money);
			Assert.Equal(0, PlayerPrefs.GetInt("Citadine lvlSpeed"));
			p.Do("click UpgradeAcceleration", "click BuyUpgrade", "click BuyButton");
			Assert.Equal(200, Money);
			p.Do("click BackFromUpgrades", "click MenuWheels", "click Wheel1", "click BuyWheel", "click BuyButton");
			Assert.Equal(200, Money);
			Assert.Equal(0, PlayerPrefs.GetInt("Citadine Jante1"));
		}

		[Fact]
		public void OldMoneyIsCarriedOverOnlyUpToTwoMillion() {
			// Money carried over from PlayerMoney is kept only up to 2000000: 3000000 becomes 0,
			// while 2000000 is kept whole.
			Garage(("PlayerMoney", 3000000));
			Assert.Equal(0, Money);
			Garage(("PlayerMoney", 2000000));
			Assert.Equal(2000000, Money);
		}

		[Fact]
		public void UpgradePricesShowTheNextLevelMaximumAtTheLastAndLockForALockedCar() {
			// Speed at level 3 is the last level, so its price reads maximum and its ghost bar
			// sits at 240. Braking at level 2 costs 3200 for level 3; after that it also reads
			// maximum, and further buys take nothing.
			Play p = Garage(("PlayerMoney", 100000), ("Citadine lvlSpeed", 3), ("Citadine lvlBracking", 2));
			p.Do("click MenuUpgrades");
			Assert.Equal("1000", Text("PriceAcceleration"));
			Assert.Equal("3200", Text("PriceBracking"));
			Assert.Equal("maximum", Text("PriceSpeed"));
			Assert.Equal(240f / 400, Bar("GhostSpeed"), 3);

			p.Do("click UpgradeSpeed", "click BuyUpgrade", "click BuyButton");
			Assert.Equal(100000, Money);
			Assert.Equal(3, PlayerPrefs.GetInt("Citadine lvlSpeed"));
			p.Do("click UpgradeBracking", "click BuyUpgrade", "click BuyButton");
			Assert.Equal(96800, Money);
			Assert.Equal("maximum", Text("PriceBracking"));
			p.Do("click UpgradeBracking", "click BuyUpgrade", "click BuyButton");
			Assert.Equal(96800, Money);
			Assert.Equal(3, PlayerPrefs.GetInt("Citadine lvlBracking"));

			// Coupe isn't owned in this test, so its prices read LOCK.
			p.Do("click BackFromUpgrades", "click NextCar");
			Assert.Equal("LOCK", Text("PriceSpeed"));
			Assert.Equal("LOCK", Text("PriceAcceleration"));
		}

		[Fact]
		public void WheelsAndColoursAreKeptPerCar() {
			// Wheels, the equipped wheel and colour are stored under each car's name. Citadine's
			// wheel 1 and black (index 2) don't reach Coupe, which keeps wheel 0 and red, and
			// going back shows Citadine's choices again.
			Play p = Garage(("PlayerMoney", 50000), ("Coupe", 1));
			p.Do("click MenuWheels", "click Wheel1", "click BuyWheel", "click BuyButton", "click ValidateWheel", "click CloseValidatePopup", "click BackFromWheels");
			p.Do("click MenuPaint", "click Noir", "click ValidatePaint", "click CloseValidatePopup", "click BackFromPaint");
			p.Do("click NextCar");
			Assert.Equal(1, PlayerPrefs.GetInt("Citadine Jante1"));
			Assert.Equal(1, PlayerPrefs.GetInt("Citadine EquipedWheel"));
			Assert.Equal(2, PlayerPrefs.GetInt("Citadine Color"));
			Assert.Equal(0, PlayerPrefs.GetInt("Coupe Jante1"));
			Assert.True(Play.Get("PriceWheel1").activeSelf);
			Assert.True(Play.Get("EquipedWheel0").activeSelf);
			Assert.Equal(Color.red, Play.Get("Coupe").GetComponent<Car>().meshRenderer.materials[0].GetColor("_Color_car"));
			p.Do("click PreviousCar");
			Assert.True(Play.Get("EquipedWheel1").activeSelf);
			Assert.Equal(Color.black, Play.Get("Citadine").GetComponent<Car>().meshRenderer.materials[0].GetColor("_Color_car"));
		}

		[Fact]
		public void AnAreaHoldsOneStickerAndEachCarItsOwn() {
			// A second sticker on an area sends the first to Trash. On Coupe, Citadine's sticker
			// is taken off and Coupe's key is -1; Coupe puts sticker 2 on Coffre, and going back
			// puts it on PosCapot again.
			Play p = Garage(("Coupe", 1));
			p.Do("click MenuStickers", "click Capot", "click Sticker1", "click Sticker2");
			Assert.Equal(At("Trash"), Decal(1));
			Assert.Equal(At("PosCapot"), Decal(2));
			p.Do("click ValidateStickers", "click CloseValidatePopup", "click BackFromStickers", "click NextCar");
			Assert.Equal(2, PlayerPrefs.GetInt("Citadine stickerCapot"));
			Assert.Equal(-1, PlayerPrefs.GetInt("Coupe stickerCapot"));
			Assert.Equal(At("Trash"), Decal(2));

			p.Do("click MenuStickers", "click Coffre", "click Sticker2", "click ValidateStickers", "click CloseValidatePopup");
			Assert.Equal(2, PlayerPrefs.GetInt("Coupe stickerCoffre"));
			Assert.Equal(At("PosCoffre"), Decal(2));
			p.Do("click BackFromStickers", "click PreviousCar");
			Assert.Equal(At("PosCapot"), Decal(2));
		}
	}
}
