/*
 * Runs a car-picking screen. Start fills static price and stat tables indexed by car slot, shows
 * only the first car object, and reads saved cash and coins from PlayerPrefs. OnGUI draws animated
 * stat bars, next, previous, back and play buttons, and price labels each frame. Stepping between
 * slots swaps which car object is active and re-reads that slot's "carN" unlock flag. Play on a
 * locked car opens an unlock dialog whose Yes handler spends cash, while play on an unlocked car
 * saves its stats to PlayerPrefs and then loads a gameplay scene. checkCarUnlock reads the same
 * static tables, so it relies on Start having run first.
 */
using UnityEngine;
public class CarSelectionSceneScript : MonoBehaviour
{
	public GUISkin skin_button_buycash;
	public GUISkin skin_button_buycoins;
	public GUISkin skin_button_next;
	public GUISkin skin_button_prev;
	public GUISkin skin_button_back;
	public GUISkin skin_button_play;
	public GUISkin skin_tapToUnlock;
	public Texture2D box_coins;
	public Texture2D box_cash;
	public Texture2D box_specs;
	public Texture2D bar_steering;
	public Texture2D bar_engine;
	public Texture2D bar_steering_back;
	public Texture2D bar_engine_back;
	public Texture2D texture_lockedStrip;
	public Texture2D texture_lock;
	public Texture2D texture_carselect;
	public Texture2D texture_background;
	/// <summary>
	/// Slot i of this array pairs with index i of every static table below, and Start allocates
	/// those tables with length four.
	/// </summary>
	public GameObject[] cars;
	/// <summary>
	/// These tables are static so checkCarUnlock can read them without an instance; they stay null
	/// until some instance's Start runs.
	/// </summary>
	public static int[] cashValues;
	public static int[] coinValues;
	public static int[] carScoreValues;
	public static int[] carSteerValues;
	public static int[] carEngineValues;
	/// <summary>
	/// steerValues and engineValues are passed to gameplay through PlayerPrefs, while
	/// carSteerValues and carEngineValues are only display percentages for the stat bars.
	/// </summary>
	public static int[] steerValues;
	public static int[] engineValues;
	/// <summary>
	/// Holds 0 or 1 per slot and is copied unchanged into the "fourwheeldrive" preference.
	/// </summary>
	public static int[] isFourWheelDrive;
	/// <summary>
	/// Stays within 0 to cars.Length - 1, because OnGUI hides the next button on the last slot and
	/// the previous button on slot 0.
	/// </summary>
	private int currentIndex;
	private int previousIndex;
	/// <summary>
	/// These hold the bar widths in pixels of the car shown before the last slot change, and they
	/// are the Lerp start so each bar grows from its old width to its new one.
	/// </summary>
	private float oldSteerValue;
	private float oldEngineValue;
	private int totalCoins;
	private int totalCash;
	private int dialogIndex;
	private bool isCurrentCarLocked;
	/// <summary>
	/// Copied into GUI.enabled at the start of each menu draw; it is false while the unlock dialog
	/// is open, so the menu buttons ignore clicks.
	/// </summary>
	private bool enableGUI;
	private NotEnoughCashDialog notEnoughCashDialog;
	private UnlockCarDialog unlockCarDialog;
	/// <summary>
	/// Its elapsed value is the Lerp fraction for the bars, and Mathf.Lerp clamps that fraction to
	/// 1, so a bar stops changing once the value reaches 1.
	/// </summary>
	private Timer time;
	public GameObject loading4;
	/// <summary>
	/// Also acts as a state flag: once it is active, OnGUI stops drawing the menu and starts the
	/// gameplay scene load.
	/// </summary>
	public GameObject texture_loading;
	public GameObject texture_loading2;
	public AudioClip sound_touch;
	public AudioClip sound_carselect;
	/// <summary>
	/// Ensures OnGUI, which can run several times per frame, requests the scene load only once.
	/// </summary>
	private bool hasNewLevelLoaded;
	/// <summary>
	/// Looks for a car the given cash can unlock, checking index 3, 2 then 1 (car 4, car 3 then car
	/// 2); index 0 is never considered. It needs the static tables filled by Start, otherwise
	/// the array reads throw. Returns the "taxi"+N name of the first match, or an empty string when
	/// none qualifies.
	/// </summary>
	public static string checkCarUnlock(int cash, int coins)
	{
		string carName = string.Empty;
		// Clears the previous result first, so a caller that reads these keys after a miss sees
		// empty or zero values.
		PlayerPrefs.SetString("checkCarUnlock_Name", string.Empty);
		PlayerPrefs.SetInt("checkCarUnlock_Cash", 0);
		PlayerPrefs.SetString("checkCarUnlock_Coins", string.Empty);
		for (int i = 3; i > 0; i--)
		{
			// A car qualifies when cash covers its price and its "carN" flag is still below 1. For
			// example, with cash 4500 index 3 fails against 6000, and index 2 passes against 4000
			// if car3 is locked, giving "taxi3".
			if (cash >= CarSelectionSceneScript.cashValues[i] && PlayerPrefs.GetInt("car" + (i + 1), 0) < 1)
			{
				carName = "taxi" + (i + 1);
				PlayerPrefs.SetString("checkCarUnlock_Name", carName);
				PlayerPrefs.SetInt("checkCarUnlock_Cash", CarSelectionSceneScript.cashValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_Coins", CarSelectionSceneScript.coinValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_car", i + 1);
				PlayerPrefs.SetString("checkCarUnlock_selected_car", carName);
				PlayerPrefs.SetInt("checkCarUnlock_steer", CarSelectionSceneScript.steerValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_engine", CarSelectionSceneScript.engineValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_carscore", CarSelectionSceneScript.carScoreValues[i]);
				PlayerPrefs.SetInt("checkCarUnlock_fourwheeldrive", CarSelectionSceneScript.isFourWheelDrive[i]);
				PlayerPrefs.Save();
				// Stopping here keeps the highest-priced affordable locked car.
				break;
			}
		}
		// This save also covers the no-match path, where only the cleared keys were written.
		PlayerPrefs.Save();
		return carName;
	}
	private void Start()
	{
		// The audio ad is set up only on the iPhone player.
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_AUDIO);
			AdController.loadAudioAd();
		}
		// The dialogs must exist before the first OnGUI call, because OnGUI reads their isShown
		// flags.
		this.InitializeDialogs();
		Screen.orientation = ScreenOrientation.LandscapeRight;
		this.oldSteerValue = this.oldEngineValue = 0f;
		// Slot 0 is marked unlocked on every start, so the first car can never show as locked.
		PlayerPrefs.SetInt("car1", 1);
		PlayerPrefs.Save();
		this.isCurrentCarLocked = false;
		// The Timer is found by the object name "Timer"; if no such object exists, Find returns
		// null and the GetComponent call throws.
		this.time = (Timer)GameObject.Find("Timer").GetComponent("Timer");
		this.time.Start();
		// Every car is hidden and then slot 0 is shown, which matches currentIndex starting at 0.
		for (int i = 0; i < this.cars.Length; i++)
		{
			this.cars[i].SetActive(false);
		}
		this.cars[0].SetActive(true);
		this.currentIndex = this.previousIndex = 0;
		int carCount = 4;
		CarSelectionSceneScript.cashValues = new int[carCount];
		CarSelectionSceneScript.coinValues = new int[carCount];
		CarSelectionSceneScript.carScoreValues = new int[carCount];
		CarSelectionSceneScript.steerValues = new int[carCount];
		CarSelectionSceneScript.engineValues = new int[carCount];
		CarSelectionSceneScript.carSteerValues = new int[carCount];
		CarSelectionSceneScript.carEngineValues = new int[carCount];
		// GetInt returns 0 for a missing key, so a new player starts with zero cash and zero
		// coins.
		this.totalCash = PlayerPrefs.GetInt("cashlevel");
		this.totalCoins = PlayerPrefs.GetInt("coins");
		CarSelectionSceneScript.cashValues[0] = 0;
		CarSelectionSceneScript.cashValues[1] = 2500;
		CarSelectionSceneScript.cashValues[2] = 4000;
		CarSelectionSceneScript.cashValues[3] = 6000;
		CarSelectionSceneScript.coinValues[0] = 0;
		CarSelectionSceneScript.steerValues[0] = 15;
		CarSelectionSceneScript.steerValues[1] = 18;
		CarSelectionSceneScript.steerValues[2] = 20;
		CarSelectionSceneScript.steerValues[3] = 24;
		CarSelectionSceneScript.engineValues[0] = 33;
		CarSelectionSceneScript.engineValues[1] = 40;
		CarSelectionSceneScript.engineValues[2] = 45;
		CarSelectionSceneScript.engineValues[3] = 45;
		CarSelectionSceneScript.carScoreValues[0] = 300;
		CarSelectionSceneScript.carScoreValues[1] = 600;
		CarSelectionSceneScript.carScoreValues[2] = 900;
		CarSelectionSceneScript.carScoreValues[3] = 950;
		// These are percentages of the bar texture width. For example, 45 on a bar scaled to 200
		// pixels gives a target width of 90.
		CarSelectionSceneScript.carSteerValues[0] = 15;
		CarSelectionSceneScript.carSteerValues[1] = 20;
		CarSelectionSceneScript.carSteerValues[2] = 45;
		CarSelectionSceneScript.carSteerValues[3] = 50;
		CarSelectionSceneScript.carEngineValues[0] = 10;
		CarSelectionSceneScript.carEngineValues[1] = 15;
		CarSelectionSceneScript.carEngineValues[2] = 40;
		CarSelectionSceneScript.carEngineValues[3] = 40;
		// Only slot 3 is four-wheel drive.
		CarSelectionSceneScript.isFourWheelDrive = new int[]{
			0,
			0,
			0,
			1
		};
		this.skin_button_play.label.fontSize = (int)Utils.getY(22f);
		this.skin_button_play.label.fontStyle = FontStyle.Normal;
		this.enableGUI = true;
		// Keeping this inactive makes OnGUI take the menu branch instead of the load branch.
		this.texture_loading2.SetActive(false);
	}
	private void InitializeDialogs()
	{
		this.notEnoughCashDialog = new NotEnoughCashDialog();
		// The not-enough-cash OK button is routed to the Later handler, which hides that dialog
		// and turns the menu back on.
		this.notEnoughCashDialog.NoCash_Button_Ok_OnClick += new NotEnoughCashDialog.OnClickEvent(this.NoCoins_Button_Later_OnClick);
		this.unlockCarDialog = new UnlockCarDialog();
		this.unlockCarDialog.UnlockCar_Yes_OnClick += new UnlockCarDialog.OnClickEvent(this.UnlockCar_Yes_OnClick);
		this.unlockCarDialog.UnlockCar_No_OnClick += new UnlockCarDialog.OnClickEvent(this.UnlockCar_No_OnClick);
	}
	private void NoCoins_Button_Morecoins_OnClick()
	{
		this.Play_ButtonClickSound();
		this.enableGUI = true;
		this.texture_loading.SetActive(true);
		Application.LoadLevel(3);
	}
	private void NoCoins_Button_Later_OnClick()
	{
		this.Play_ButtonClickSound();
		this.notEnoughCashDialog.Hide();
		this.enableGUI = true;
	}
	private void UnlockCar_Yes_OnClick()
	{
		this.Play_ButtonClickSound();
		// On success this marks the slot's "carN" flag unlocked, deducts the price, and saves cash
		// floored at zero. If cash is short, enableGUI stays false until the not-enough-cash OK
		// button is pressed.
		if (this.totalCash >= CarSelectionSceneScript.cashValues[this.currentIndex])
		{
			PlayerPrefs.SetInt("car" + (this.currentIndex + 1), 1);
			this.isCurrentCarLocked = false;
			this.unlockCarDialog.Hide();
			this.enableGUI = true;
			this.totalCash -= CarSelectionSceneScript.cashValues[this.currentIndex];
			this.totalCoins -= CarSelectionSceneScript.coinValues[this.currentIndex];
			PlayerPrefs.SetInt("cashlevel", (this.totalCash < 0) ? 0 : this.totalCash);
			PlayerPrefs.Save();
			return;
		}
		this.unlockCarDialog.Hide();
		this.notEnoughCashDialog.Show();
	}
	private void UnlockCar_No_OnClick()
	{
		this.Play_ButtonClickSound();
		this.unlockCarDialog.Hide();
		this.enableGUI = true;
	}
	private void Update()
	{
		// Escape deactivates nothing here: it shows the loading object and loads scene index 1.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.texture_loading.SetActive(true);
			Application.LoadLevel(1);
		}
	}
	private void OnGUI()
	{
		// This branch handles the deferred load that play sets up for level 9 and above, so the
		// loading object is active for at least one OnGUI pass before the load call. Mode "free"
		// loads scene 20; any other mode uses the saved "level" value as the scene index.
		if (this.texture_loading2.activeSelf && !this.hasNewLevelLoaded)
		{
			this.hasNewLevelLoaded = true;
			if (PlayerPrefs.GetString("Mode") == "free")
			{
				Application.LoadLevel(20);
				return;
			}
			Application.LoadLevel(PlayerPrefs.GetInt("level"));
			return;
		}
		else if (!this.texture_loading2.activeSelf)
		{
			// Every control drawn after this line follows enableGUI; the dialogs below set it back
			// to true for themselves.
			GUI.enabled = this.enableGUI;
			// Width is Lerp(old width, percentage × scaled bar width / 100, elapsed). For example,
			// going from 0 to 20% of 300 pixels (60 pixels) draws a 30-pixel bar when elapsed is
			// 0.5.
			GUI.DrawTexture(new Rect(Utils.getX(34f), Utils.getY(227f), Mathf.Lerp(this.oldSteerValue, CarSelectionSceneScript.carSteerValues[this.currentIndex] * Utils.getX(this.bar_steering.width) / 100f, this.time.GetElapsedSeconds()), Utils.getY(this.bar_steering.height)), this.bar_steering);
			GUI.DrawTexture(new Rect(Utils.getX(34f), Utils.getY(158f), Mathf.Lerp(this.oldEngineValue, CarSelectionSceneScript.carEngineValues[this.currentIndex] * Utils.getX(this.bar_steering.width) / 100f, this.time.GetElapsedSeconds()), Utils.getY(this.bar_steering.height)), this.bar_steering);
			GUI.DrawTexture(new Rect(Utils.getX(34f), Utils.getY(295f), Mathf.Lerp(this.oldEngineValue, CarSelectionSceneScript.carEngineValues[this.currentIndex] * Utils.getX(this.bar_steering.width) / 100f, this.time.GetElapsedSeconds()), Utils.getY(this.bar_steering.height)), this.bar_steering);
			if (this.isCurrentCarLocked)
			{
				GUI.DrawTexture(new Rect(Utils.getX(380f), Utils.getY(220f), Utils.getX(this.texture_lock.width), Utils.getY(this.texture_lock.height)), this.texture_lock);
				GUI.skin = this.skin_tapToUnlock;
			}
			// The next button appears only when a later slot exists.
			if (this.currentIndex != this.cars.Length - 1)
			{
				GUI.skin = this.skin_button_next;
				if (GUI.Button(new Rect(Utils.getX(530f), Utils.getY(180f), Utils.getX(this.skin_button_next.button.normal.background.width), Utils.getY(this.skin_button_next.button.normal.background.height)), string.Empty))
				{
					this.Play_ButtonClickSound();
					this.time.reset();
					// The current car's widths are captured before the index changes, so the new
					// bars animate from the old car's values.
					this.oldSteerValue = CarSelectionSceneScript.carSteerValues[this.currentIndex] * Utils.getX(this.bar_steering.width) / 100f;
					this.oldEngineValue = CarSelectionSceneScript.carEngineValues[this.currentIndex] * Utils.getX(this.bar_steering.width) / 100f;
					this.previousIndex = this.currentIndex;
					this.currentIndex++;
					this.cars[this.currentIndex].SetActive(true);
					this.cars[this.previousIndex].SetActive(false);
					this.isCurrentCarLocked = false;
					// A missing "carN" key reads as 0, so a car that was never bought shows as
					// locked.
					if (PlayerPrefs.GetInt("car" + (this.currentIndex + 1), 0) == 0)
					{
						this.isCurrentCarLocked = true;
					}
				}
			}
			if (this.currentIndex != 0)
			{
				GUI.skin = this.skin_button_prev;
				if (GUI.Button(new Rect(Utils.getX(195f), Utils.getY(180f), Utils.getX(this.skin_button_prev.button.normal.background.width), Utils.getY(this.skin_button_prev.button.normal.background.height)), string.Empty))
				{
					this.Play_ButtonClickSound();
					this.time.reset();
					this.oldSteerValue = CarSelectionSceneScript.carSteerValues[this.currentIndex] * Utils.getX(this.bar_steering.width) / 100f;
					this.oldEngineValue = CarSelectionSceneScript.carEngineValues[this.currentIndex] * Utils.getX(this.bar_steering.width) / 100f;
					this.previousIndex = this.currentIndex;
					this.currentIndex--;
					this.cars[this.currentIndex].SetActive(true);
					this.cars[this.previousIndex].SetActive(false);
					this.isCurrentCarLocked = false;
					if (PlayerPrefs.GetInt("car" + (this.currentIndex + 1), 0) == 0)
					{
						this.isCurrentCarLocked = true;
					}
				}
			}
			GUI.skin = this.skin_button_back;
			// Back loads scene index 1 directly, without showing the loading object.
			if (GUI.Button(new Rect(Utils.getX(50f), Screen.height - Utils.getY(70f), Utils.getX(this.skin_button_back.button.normal.background.width), Utils.getY(this.skin_button_back.button.normal.background.height)), string.Empty))
			{
				this.Play_ButtonClickSound();
				Application.LoadLevel(1);
			}
			GUI.skin = this.skin_button_play;
			if (GUI.Button(new Rect(Screen.width - Utils.getX(160f), Screen.height - Utils.getY(70f), Utils.getX(this.skin_button_play.button.normal.background.width), Utils.getY(this.skin_button_play.button.normal.background.height)), string.Empty))
			{
				this.Play_ButtonClickSound();
				// A locked car disables the menu and opens the unlock dialog instead of starting
				// the game.
				if (this.isCurrentCarLocked)
				{
					this.enableGUI = false;
					this.unlockCarDialog.Show();
				}
				else
				{
					// The car object's name and its slot's stats are saved for the gameplay scene
					// to read.
					PlayerPrefs.SetString("selected_car", this.cars[this.currentIndex].name);
					PlayerPrefs.SetInt("steer", CarSelectionSceneScript.steerValues[this.currentIndex]);
					PlayerPrefs.SetInt("engine", CarSelectionSceneScript.engineValues[this.currentIndex]);
					PlayerPrefs.SetInt("carscore", CarSelectionSceneScript.carScoreValues[this.currentIndex]);
					PlayerPrefs.SetInt("fourwheeldrive", CarSelectionSceneScript.isFourWheelDrive[this.currentIndex]);
					PlayerPrefs.Save();
					// For level 9 and above, only the loading object is turned on and the first
					// OnGUI branch loads later. Otherwise the load happens now, and
					// hasNewLevelLoaded stops that branch from loading again.
					if (PlayerPrefs.GetInt("level") >= 9)
					{
						this.texture_loading2.SetActive(true);
					}
					else
					{
						this.texture_loading2.SetActive(true);
						this.hasNewLevelLoaded = true;
						if (PlayerPrefs.GetString("Mode") == "free")
						{
							Application.LoadLevel(20);
						}
						else
						{
							Application.LoadLevel(PlayerPrefs.GetInt("level"));
						}
					}
				}
			}
			GUI.skin = this.skin_button_play;
			this.skin_button_play.label.fontSize = (int)Utils.getX(18f);
			// The cash label reads the saved value, so after an unlock it shows the floored
			// amount.
			GUI.Label(new Rect(Screen.width - Utils.getX(125f), Utils.getY(95f), Utils.getX(200f), Utils.getY(150f)), "$" + PlayerPrefs.GetInt("cashlevel"));
			GUI.Label(new Rect(Utils.getX(108f), Utils.getY(330f), Utils.getX(200f), Utils.getY(150f)), " $ " + CarSelectionSceneScript.cashValues[this.currentIndex]);
			// The dialogs are drawn last with GUI.enabled forced on, so they respond while the
			// menu underneath is disabled. At most one dialog draws per call, and the
			// not-enough-cash dialog is checked first.
			if (this.notEnoughCashDialog.isShown)
			{
				GUI.enabled = true;
				this.notEnoughCashDialog.OnGUI();
				return;
			}
			if (this.unlockCarDialog.isShown)
			{
				GUI.enabled = true;
				this.unlockCarDialog.OnGUI();
				return;
			}
		}
	}
	private void Play_ButtonClickSound()
	{
		// Plays through this object's AudioSource without stopping any sound already playing.
		base.audio.PlayOneShot(this.sound_touch);
	}
}
