/*
 * Runs a weapon shop screen that shows one weapon panel at a time and lets the player buy weapons
 * with a cash balance stored in PlayerPrefs under "Money". Start reads the balance once into
 * TempCash and sets every weapon's lock, unlock and buy buttons from its saved PlayerPrefs flag.
 * Each frame, Update shows the panel picked by GunPanelCount (moved by nextPanel and
 * PreviousPanel), redraws the balance and re-applies the same button states. The purchase handlers
 * subtract a fixed price from TempCash, save the new balance and unlock flag, and show a
 * confirmation or low-cash panel that the OK handlers later close.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunSelection : MonoBehaviour {

	/// <summary>
	/// Weapon panels; Update keeps at most one of the first six visible, chosen by GunPanelCount,
	/// and always hides GrenadePanel.
	/// </summary>
	public GameObject M1911Panel;
	public GameObject ShootGunPanel;
	public GameObject M4GunPanel;
	public GameObject SniperPanel;
	public GameObject Ak47Panel;
	public GameObject M5Panel;
	public GameObject GrenadePanel;

	/// <summary>
	/// Per weapon, the lock and buy buttons show while the weapon is not owned, and the unlock
	/// button shows once it is; Start, Update and the purchase handlers switch all three together.
	/// </summary>
	public GameObject M1911BuyButton;
	public GameObject ShootGunBuyButton;
	public GameObject M4BuyButton;
	public GameObject GrenadeBuyButton;
	public GameObject SniperBuyButton;
	public GameObject AK47BuyButton;
	public GameObject M5BuyButton;

	public GameObject M1911UnlockButton;
	public GameObject ShootGunUnlockButton;
	public GameObject M4UnlockButton;
	public GameObject GrenadeUnlockButton;
	public GameObject SniperUnlockButton;
	public GameObject AK47UnlockButton;
	public GameObject M5UnlockButton;

	public GameObject M1911lockButton;
	public GameObject ShootGunlockButton;
	public GameObject M4lockButton;
	public GameObject GrenadelockButton;
	public GameObject SniperlockButton;
	public GameObject AK47lockButton;
	public GameObject M5lockButton;
	
	/// <summary>
	/// The *Purchase objects are confirmation panels shown after a successful buy and hidden by the
	/// matching OK handler.
	/// </summary>
	public GameObject WarningPanel;
	public GameObject m4Purchase;
	public GameObject m5Purchase;
	public GameObject shotPurchase;
	public GameObject grenadePurchase;
	public GameObject ak47Purchase;
	public GameObject sniperPurchase;
	/// <summary>
	/// Low-cash messages; while one is active, Update keeps that weapon's panel hidden, so the
	/// message replaces the panel until its OK handler clears it.
	/// </summary>
	public GameObject m4Low;
	public GameObject m5Low;
	public GameObject shotLow;
	public GameObject ak47Low;
	public GameObject sniperLow;
	public GameObject grenadelow;
	/// <summary>
	/// Shows PlayerPrefs "Money"; Update rewrites it every frame, so it tracks the saved balance
	/// and not TempCash.
	/// </summary>
	public Text totalCash;
	/// <summary>
	/// Working balance for purchases, loaded only in Start; each successful purchase lowers it and
	/// writes it back to "Money", so it stays equal to the saved value as long as only this class
	/// changes the balance.
	/// </summary>
	int TempCash;


	/// <summary>
	/// Static, so these values are shared by every instance and kept across scene reloads; each
	/// purchase stores a fixed weapon number here (ShootGun 2 through M5 7) and also writes it to
	/// its own PlayerPrefs key. This class never assigns M1911 or M1911Prefrence.
	/// </summary>
	public static int M1911;
	public static int ShootGun;
	public static int M4Gun;
	public static int Grenade;
	public static int Sniper;
	public static int AK47;
	public static int M5;
	
	/// <summary>
	/// Set to 1 by a purchase and written to the flag keys that Start and Update read to choose the
	/// button states.
	/// </summary>
	public static int M1911Prefrence;
	public static int ShootGunPrefrence;
	public static int M4GunPrefrence;
	public static int GrenadePrefrence;
	public static int SniperPrefrence;
	public static int AK47Prefrence;
	public static int M5Prefrence;
	
	/// <summary>
	/// Index of the visible panel, 0 to 5: M1911, ShootGun, M4, Sniper, AK47, M5; nextPanel and
	/// PreviousPanel keep it in that range.
	/// </summary>
	public int GunPanelCount;	


	// Use this for initialization
	void Start () {
	

		// Only the M1911 panel starts visible, matching GunPanelCount's default of 0.
		M1911Panel.gameObject.SetActive (true);
	ShootGunPanel.gameObject.SetActive (false);
	M4GunPanel.gameObject.SetActive (false);
	SniperPanel.gameObject.SetActive (false);
	Ak47Panel.gameObject.SetActive (false);
	M5Panel.gameObject.SetActive (false);
		m4Purchase.gameObject.SetActive (false);
		m5Purchase.gameObject.SetActive (false);
		shotPurchase.gameObject.SetActive (false);
		grenadePurchase.gameObject.SetActive (false);
		ak47Purchase.gameObject.SetActive (false);
		sniperPurchase.gameObject.SetActive (false);
		m4Low.gameObject.SetActive (false);
		m5Low.gameObject.SetActive (false);
		shotLow.gameObject.SetActive (false);
		ak47Low.gameObject.SetActive (false);
		sniperLow.gameObject.SetActive (false);
		grenadelow.gameObject.SetActive (false);
		// Restores normal game speed in case the previous scene left time paused or scaled.
		Time.timeScale = 1f;
			// Writes the balance back to itself so the key exists; with no saved "Money",
			// 999999999 becomes the starting balance.
			PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money", 999999999));
			totalCash.text = "" + PlayerPrefs.GetInt ("Money");
		// Parses the text just built from the saved integer, so TempCash equals PlayerPrefs
		// "Money" from here on.
		TempCash = int.Parse (totalCash.text);
		print (TempCash);
		// Each flag is checked for 1 (owned) and 0 (not owned, also the default when the key is
		// missing); any other stored value leaves that weapon's buttons as they were in the scene.
		if (PlayerPrefs.GetInt ("shootGun") == 1) {
			ShootGunlockButton.gameObject.SetActive (false);
			ShootGunUnlockButton.gameObject.SetActive(true);
			ShootGunBuyButton.gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("shootGun") == 0) {
			ShootGunlockButton.gameObject.SetActive (true);
			ShootGunUnlockButton.gameObject.SetActive(false);
			ShootGunBuyButton.gameObject.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("m4GunPrefs") == 1) {
			M4lockButton.gameObject.SetActive (false);
			M4UnlockButton.gameObject.SetActive(true);
			M4BuyButton.gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("m4GunPrefs") == 0) {
			M4lockButton.gameObject.SetActive (true);
			M4UnlockButton.gameObject.SetActive(false);
			M4BuyButton.gameObject.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("grenadePrfs") == 1) {
			GrenadelockButton.gameObject.SetActive (false);
			GrenadeUnlockButton.gameObject.SetActive(true);
			GrenadeBuyButton.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt("grenadePrfs") == 0) {
			GrenadelockButton.gameObject.SetActive (true);
			GrenadeUnlockButton.gameObject.SetActive(false);
			GrenadeBuyButton.gameObject.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt("sniperPrefs") == 1) {
			SniperlockButton.gameObject.SetActive (false);
			SniperUnlockButton.gameObject.SetActive(true);
			SniperBuyButton.gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt("sniperPrefs") == 0) {
			SniperlockButton.gameObject.SetActive (true);
			SniperUnlockButton.gameObject.SetActive(false);
			SniperBuyButton.gameObject.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt("ak47Gun") == 1) {
			AK47lockButton.gameObject.SetActive (false);
			AK47UnlockButton.gameObject.SetActive(true);
			AK47BuyButton.gameObject.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("ak47Gun") == 0) {
			AK47lockButton.gameObject.SetActive (true);
			AK47UnlockButton.gameObject.SetActive(false);
			AK47BuyButton.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt("m5GunPrefs") == 1) {
			M5lockButton.gameObject.SetActive (false);
			M5UnlockButton.gameObject.SetActive(true);
			M5BuyButton.gameObject.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("m5GunPrefs") == 0) {
			M5lockButton.gameObject.SetActive (true);
			M5UnlockButton.gameObject.SetActive(false);
			M5BuyButton.gameObject.SetActive (true);
		}
		

		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame. Each count shows exactly one panel, unless that weapon's low-cash message
		// hides it. GrenadePanel is hidden in every branch, so no count shows it.
		if(GunPanelCount==0)
		{
			M1911Panel.gameObject.SetActive (true);
			ShootGunPanel.gameObject.SetActive (false);
			M4GunPanel.gameObject.SetActive (false);
			GrenadePanel.gameObject.SetActive (false);
			SniperPanel.gameObject.SetActive (false);
			Ak47Panel.gameObject.SetActive (false);
			M5Panel.gameObject.SetActive(false);
		}

		if(GunPanelCount==1)
		{
			M1911Panel.gameObject.SetActive (false);
			// While shotLow is active the panel stays hidden; OKShotLow hides the message and
			// shows the panel again.
			ShootGunPanel.gameObject.SetActive (!shotLow.activeSelf);
			M4GunPanel.gameObject.SetActive (false);
			GrenadePanel.gameObject.SetActive (false);
			SniperPanel.gameObject.SetActive (false);
			Ak47Panel.gameObject.SetActive (false);
			M5Panel.gameObject.SetActive(false);
		
		}
		if(GunPanelCount==2)
		{
			M1911Panel.gameObject.SetActive (false);
			ShootGunPanel.gameObject.SetActive (false);
			M4GunPanel.gameObject.SetActive (!m4Low.activeSelf);
			GrenadePanel.gameObject.SetActive (false);
			SniperPanel.gameObject.SetActive (false);
			Ak47Panel.gameObject.SetActive (false);
			M5Panel.gameObject.SetActive(false);
		}

		if(GunPanelCount==3)
		{
			M1911Panel.gameObject.SetActive (false);
			ShootGunPanel.gameObject.SetActive (false);
			M4GunPanel.gameObject.SetActive (false);
			GrenadePanel.gameObject.SetActive (false);
			SniperPanel.gameObject.SetActive (!sniperLow.activeSelf);
			Ak47Panel.gameObject.SetActive (false);
			M5Panel.gameObject.SetActive(false);
		}
		
		if(GunPanelCount==4)
		{
			M1911Panel.gameObject.SetActive (false);
			ShootGunPanel.gameObject.SetActive (false);
			M4GunPanel.gameObject.SetActive (false);
			GrenadePanel.gameObject.SetActive (false);
			SniperPanel.gameObject.SetActive (false);
			Ak47Panel.gameObject.SetActive (!ak47Low.activeSelf);
			M5Panel.gameObject.SetActive(false);
		}
		if(GunPanelCount==5)
		{
			M1911Panel.gameObject.SetActive (false);
			ShootGunPanel.gameObject.SetActive (false);
			M4GunPanel.gameObject.SetActive (false);
			GrenadePanel.gameObject.SetActive (false);
			SniperPanel.gameObject.SetActive (false);
			Ak47Panel.gameObject.SetActive(false);
			M5Panel.gameObject.SetActive (!m5Low.activeSelf);
		}
		
		// Reads the saved balance each frame, so a purchase's new "Money" appears on the next
		// frame.
		totalCash.text = "" + PlayerPrefs.GetInt("Money");
		
		// The same flag checks as in Start, run every frame, so a flag saved by a purchase also
		// sets the buttons even if the handler's own SetActive calls are undone elsewhere.
		if (PlayerPrefs.GetInt("shootGun") == 1) {
			ShootGunlockButton.gameObject.SetActive (false);
			ShootGunUnlockButton.gameObject.SetActive(true);
			ShootGunBuyButton.gameObject.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("shootGun") == 0) {
			ShootGunlockButton.gameObject.SetActive (true);
			ShootGunUnlockButton.gameObject.SetActive(false);
			ShootGunBuyButton.gameObject.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt("m4GunPrefs") == 1) {
			M4lockButton.gameObject.SetActive (false);
			M4UnlockButton.gameObject.SetActive(true);
			M4BuyButton.gameObject.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("m4GunPrefs") == 0) {
			M4lockButton.gameObject.SetActive (true);
			M4UnlockButton.gameObject.SetActive(false);
			M4BuyButton.gameObject.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt("grenadePrfs") == 1) {
			GrenadelockButton.gameObject.SetActive (false);
			GrenadeUnlockButton.gameObject.SetActive(true);
			GrenadeBuyButton.gameObject.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("grenadePrfs") == 0) {
			GrenadelockButton.gameObject.SetActive (true);
			GrenadeUnlockButton.gameObject.SetActive(false);
			GrenadeBuyButton.gameObject.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt("sniperPrefs") == 1) {
			SniperlockButton.gameObject.SetActive (false);
			SniperUnlockButton.gameObject.SetActive(true);
			SniperBuyButton.gameObject.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("sniperPrefs") == 0) {
			SniperlockButton.gameObject.SetActive (true);
			SniperUnlockButton.gameObject.SetActive(false);
			SniperBuyButton.gameObject.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt("ak47Gun") == 1) {
			AK47lockButton.gameObject.SetActive (false);
			AK47UnlockButton.gameObject.SetActive(true);
			AK47BuyButton.gameObject.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("ak47Gun") == 0) {
			AK47lockButton.gameObject.SetActive (true);
			AK47UnlockButton.gameObject.SetActive(false);
			AK47BuyButton.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt("m5GunPrefs") == 1) {
			M5lockButton.gameObject.SetActive (false);
			M5UnlockButton.gameObject.SetActive(true);
			M5BuyButton.gameObject.SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("m5GunPrefs") == 0) {
			M5lockButton.gameObject.SetActive (true);
			M5UnlockButton.gameObject.SetActive(false);
			M5BuyButton.gameObject.SetActive (true);
		}
	}

	public void ShootGunPurchaseButton()
	{
		// The two conditions cover every value, so exactly one branch runs. Example: with TempCash
		// 2000 the low-cash branch runs; with 3000 the buy branch leaves 500.
		if (TempCash < 2500) {
			shotLow.gameObject.SetActive (true);
			ShootGunPanel.gameObject.SetActive (false);
		}
		if (TempCash >= 2500) {
			TempCash = TempCash - 2500;
			// "shootGun" first receives 2 here and is overwritten with 1 later in this branch;
			// Start and Update read only the final 1.
			ShootGun = 2;
			PlayerPrefs.SetInt ("shootGun", ShootGun);
			PlayerPrefs.Save ();
			// The new balance goes to GameController.Cash and then to PlayerPrefs "Money", so the
			// reloaded scene and Update both see it.
			GameController.Cash = TempCash;
	    	print(GameController.Cash);
			PlayerPrefs.SetInt ("Money", GameController.Cash);
			PlayerPrefs.Save ();
			ShootGunlockButton.gameObject.SetActive (false);
			ShootGunUnlockButton.gameObject.SetActive(true);
			ShootGunBuyButton.gameObject.SetActive (false);
			ShootGunPrefrence = 1;
			// This last write sets the flag Start and Update read to show the shotgun as owned.
			PlayerPrefs.SetInt ("shootGun", ShootGunPrefrence);
			shotPurchase.gameObject.SetActive (true);
		}
	}
	
	public void M4PurchaseButton()
	{
		// Same pattern at a price of 1500: with 1000 the low-cash message shows; with 4000 the
		// balance becomes 2500.
		if (TempCash < 1500) {
			m4Low.gameObject.SetActive (true);
			M4GunPanel.gameObject.SetActive (false);		
		}
		if (TempCash >= 1500) {
			TempCash = TempCash - 1500;
			M4Gun = 3;
			// Stores the weapon number under "m4Gun", a separate key from the "m4GunPrefs"
			// ownership flag set below.
			PlayerPrefs.SetInt ("m4Gun", M4Gun);
			PlayerPrefs.Save ();
			GameController.Cash = TempCash;
			PlayerPrefs.SetInt ("Money", GameController.Cash);
			PlayerPrefs.Save ();
			M4lockButton.gameObject.SetActive (false);
			M4UnlockButton.gameObject.SetActive(true);
			M4BuyButton.gameObject.SetActive (false);
			M4GunPrefrence = 1;
			PlayerPrefs.SetInt ("m4GunPrefs", M4GunPrefrence);
			m4Purchase.gameObject.SetActive (true);
		}
	}
	
	public void GrenadePurchaseButton()
	{
		// Price 2000; hiding GrenadePanel matches Update, which keeps that panel hidden on every
		// count.
		if (TempCash < 2000) {
			grenadelow.gameObject.SetActive (true);
			GrenadePanel.gameObject.SetActive (false);
		}
		if (TempCash >= 2000) {
			TempCash = TempCash - 2000;
			Grenade = 4;
			PlayerPrefs.SetInt ("grenade", Grenade);
			PlayerPrefs.Save ();
			GameController.Cash = TempCash;
			PlayerPrefs.SetInt ("Money", GameController.Cash);
			PlayerPrefs.Save ();
			GrenadelockButton.gameObject.SetActive (false);
			GrenadeUnlockButton.gameObject.SetActive(true);
			GrenadeBuyButton.gameObject.SetActive (false);
			GrenadePrefrence = 1;
			// "grenadePrfs" is the exact key Start and Update check, so it must be spelled this
			// way here too.
			PlayerPrefs.SetInt ("grenadePrfs", GrenadePrefrence);
			grenadePurchase.gameObject.SetActive (true);
			}
	}
	
	public void SniperPurchaseButton()
	{
		// Price 5000: with 6200 the balance becomes 1200 and the sniper flag "sniperPrefs" becomes
		// 1.
		if (TempCash < 5000) {
			sniperLow.gameObject.SetActive (true);
			SniperPanel.gameObject.SetActive(false);
		}
		if (TempCash >= 5000) {
			TempCash = TempCash - 5000;
			Sniper = 5;
			PlayerPrefs.SetInt ("sniper", Sniper);
			PlayerPrefs.Save ();
			GameController.Cash = TempCash;
			PlayerPrefs.SetInt ("Money", GameController.Cash);
			PlayerPrefs.Save ();
			SniperlockButton.gameObject.SetActive (false);
			SniperUnlockButton.gameObject.SetActive(true);
			SniperBuyButton.gameObject.SetActive (false);
			SniperPrefrence = 1;
			PlayerPrefs.SetInt ("sniperPrefs", SniperPrefrence);
			sniperPurchase.gameObject.SetActive (true);
		}
	}
	
	public void AK47PurchaseButton()
	{
		// Price 3500; ownership goes to "ak47Gun" while the weapon number goes to "ak47".
		if (TempCash < 3500) {
			ak47Low.gameObject.SetActive (true);
			Ak47Panel.gameObject.SetActive (false);
		}
		if (TempCash >= 3500) {
			TempCash = TempCash - 3500;
			AK47 = 6;
			PlayerPrefs.SetInt ("ak47", AK47);
			PlayerPrefs.Save ();
			GameController.Cash = TempCash;
			PlayerPrefs.SetInt ("Money", GameController.Cash);
			PlayerPrefs.Save ();
			AK47lockButton.gameObject.SetActive (false);
			AK47UnlockButton.gameObject.SetActive(true);
			AK47BuyButton.gameObject.SetActive (false);
			AK47Prefrence = 1;
			PlayerPrefs.SetInt ("ak47Gun", AK47Prefrence);
			ak47Purchase.gameObject.SetActive (true);
		}
	}
	
	public void M5PurchaseButton()
	{
		// Price 2000, the same as the grenade; ownership goes to "m5GunPrefs".
		if (TempCash < 2000) {
			m5Low.gameObject.SetActive (true);
			M5Panel.gameObject.SetActive (false);
		}
		if (TempCash >= 2000) {
			TempCash = TempCash - 2000;
			M5 = 7;
			PlayerPrefs.SetInt ("m5Gun", M5);
			PlayerPrefs.Save ();
			GameController.Cash = TempCash;
			PlayerPrefs.SetInt ("Money", GameController.Cash);
			PlayerPrefs.Save ();
			M5lockButton.gameObject.SetActive (false);
			M5UnlockButton.gameObject.SetActive(true);
			M5BuyButton.gameObject.SetActive (false);
			M5Prefrence = 1;
			PlayerPrefs.SetInt ("m5GunPrefs", M5Prefrence);
			m5Purchase.gameObject.SetActive(true);
		}
	}

    

	/// <summary>
	/// Low-cash OK handlers hide the message so Update, on panel counts 1 to 5, shows the weapon
	/// panel again.
	/// </summary>
	public void OKM4Low()
	{
		m4Low.gameObject.SetActive (false);
		M4GunPanel.gameObject.SetActive (true);
	}
	public void OKM5Low()
	{
		m5Low.gameObject.SetActive (false);
		M5Panel.gameObject.SetActive (true);
	}
	public void OKShotLow()
	{
		shotLow.gameObject.SetActive (false);
		ShootGunPanel.gameObject.SetActive (true);
	}
	public void OKSniperLow()
	{
		sniperLow.gameObject.SetActive (false);
		SniperPanel.gameObject.SetActive (true);
	}
	public void OKAk47Low()
	{
		ak47Low.gameObject.SetActive (false);
		Ak47Panel.gameObject.SetActive (true);
	}
	public void OkButton()
	{
		// Reloads the active scene, which runs Start again and reloads TempCash and the button
		// states from PlayerPrefs.
		Application.LoadLevel(Application.loadedLevel);
	}
	public void OkM4()
	{


			// Confirmation OK handlers set the owned button state and hide the confirmation; the
			// panel stays hidden after that because no other code in this class shows it again.
			M4lockButton.gameObject.SetActive (false);
			M4UnlockButton.gameObject.SetActive(true);
			M4BuyButton.gameObject.SetActive (false);
			m4Purchase.gameObject.SetActive (false);
			
		
	}
	public void OKM5()
	{

			M5lockButton.gameObject.SetActive (false);
			M5UnlockButton.gameObject.SetActive(true);
			M5BuyButton.gameObject.SetActive (false);
			m5Purchase.gameObject.SetActive (false);
			
		
	}
	
	public void OkShoot()

	{

			ShootGunlockButton.gameObject.SetActive (false);
			ShootGunUnlockButton.gameObject.SetActive(true);
			ShootGunBuyButton.gameObject.SetActive (false);
			shotPurchase.gameObject.SetActive (false);
			
	}
	
	public void OKSniper()
	{
		
			SniperlockButton.gameObject.SetActive (false);
			SniperUnlockButton.gameObject.SetActive(true);
			SniperBuyButton.gameObject.SetActive (false);
			sniperPurchase.gameObject.SetActive (false);
		
		
	}
	public void OKAK()
	{
		
			AK47lockButton.gameObject.SetActive (false);
			AK47UnlockButton.gameObject.SetActive(true);
			AK47BuyButton.gameObject.SetActive (false);
			ak47Purchase.gameObject.SetActive (false);
		 
		
		}
	public void OkGrenades()
	{
		
		
			GrenadelockButton.gameObject.SetActive (false);
			GrenadeUnlockButton.gameObject.SetActive(true);
			GrenadeBuyButton.gameObject.SetActive (false);
			grenadePurchase.gameObject.SetActive (false);
			
		
		
	}
	
	//	Back Button
	public void BackButton()
	{
		// The scene load takes effect after this frame, so the next line still runs before the
		// scene changes.
		Application.LoadLevel ("Main");
		ADManager.Instance.BackPress();
	}
	
	public void nextPanel()
	{
		// Moves forward and clamps at 5, the last panel: from 5, adding 1 gives 6, which is reset
		// to 5.
		GunPanelCount += 1;
		if(GunPanelCount>5)
		{
			GunPanelCount=5;	
		}
	}
	
	public void PreviousPanel()
	{	
		// Moves back and clamps at 0, the M1911 panel: from 0, subtracting 1 gives -1, which is
		// reset to 0.
		GunPanelCount -=1;
		if(GunPanelCount<0)
		{
			GunPanelCount=0;
		}
	}
	
	
}
