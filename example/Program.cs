// The example host: it plays the engine's part for one screen of the game. It builds in code the
// objects that the screen's scene would hold (scenes are not written), then reads one command a line
// from standard input, runs frames and prints what each frame draws and does. A level load ends the
// screen, as the engine would unload it. The commands are listed in README.md.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Objects that have already been sent Start. StartNewObjects adds each one so Start reaches it
	/// only once. Build clears the set so a rebuilt screen starts again.
	/// </summary>
	private static HashSet<GameObject> started = new HashSet<GameObject>();
	private static int frame;
	/// <summary>
	/// The loop ends at the end of input, or as soon as loadedLevel becomes non-negative. Any
	/// commands after a level load are never read.
	/// </summary>
	public static void Main(string[] args)
	{
		// Build must run first. loadedLevel starts at 0, and only Build's -1 lets the loop run.
		Host.Build(args[0]);
		string line;
		while (Application.loadedLevel < 0 && (line = Console.ReadLine()) != null)
		{
			// Empty entries are removed, so a blank line gives no words and Run returns at once.
			Host.Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
	}
	/// <summary>
	/// Resets every piece of shared static state, then adds the named screen's objects. A screen
	/// name that matches no case leaves the scene empty.
	/// </summary>
	private static void Build(string screen)
	{
		GameObject.all.Clear();
		Host.started.Clear();
		Host.frame = 0;
		PlayerPrefs.DeleteAll();
		Time.time = 0f;
		GUI.enabled = true;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.loadedLevel = -1;
		GamePlayScript.isGameOver = false;
		switch (screen)
		{
		case "carselect":
			new GameObject("Timer").AddComponent(typeof(Timer));
			// The cars are named taxi1 to taxi4, hence the i + 1.
			GameObject[] cars = new GameObject[4];
			for (int i = 0; i < cars.Length; i++)
			{
				cars[i] = new GameObject("taxi" + (i + 1));
			}
			GameObject carSelection = new GameObject("CarSelection");
			carSelection.AddComponent(typeof(AudioSource));
			Component script = carSelection.AddComponent(typeof(CarSelectionSceneScript));
			// The scene's objects, and blank art named after the fields.
			foreach (FieldInfo field in typeof(CarSelectionSceneScript).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				// Every GameObject[] field gets the same four cars. Any field of another type is
				// loaded with its own name as the path.
				field.SetValue(script, (field.FieldType == typeof(GameObject)) ? new GameObject(field.Name) : ((field.FieldType == typeof(GameObject[])) ? cars : Resources.Load(field.Name, field.FieldType)));
			}
			break;
		case "gameplay":
			// The tag lets FindGameObjectWithTag("GamePlay") reach the script.
			new GameObject("GamePlay") { tag = "GamePlay" }.AddComponent(typeof(GamePlayScript));
			GameObject car = new GameObject("Car");
			car.AddComponent(typeof(Rigidbody));
			car.AddComponent(typeof(CenterOFMass));
			car.AddComponent(typeof(CollisionDetection));
			new GameObject("Gift").AddComponent(typeof(ColliderScript));
			new GameObject("Detector").AddComponent(typeof(Detection1));
			Host.MakeCoin("Coin");
			// The second coin is set up as a coin spawner would.
			CoinScript timedCoin = Host.MakeCoin("Coin2");
			// Timer.Start sets its start at time 0. A "wait 2.9" then gives 2.9 < 3, so Toggle is
			// false, while "wait 3" gives 3 >= 3, so Toggle is true.
			Timer coinTimer = (Timer)new GameObject("CoinTimer").AddComponent(typeof(Timer));
			coinTimer.interval = 3f;
			timedCoin.SetTimer(coinTimer);
			timedCoin.SetLaneType(2);
			new GameObject("CameraRig").AddComponent(typeof(CubeRotate));
			break;
		case "dialogs":
			new GameObject("Dialogs").AddComponent(typeof(DialogsCaller));
			break;
		case "adtest":
			new GameObject("testscene").AddComponent(typeof(testscene));
			break;
		}
	}
	/// <summary>
	/// The parent holds the Animation and the child body holds the CoinScript. Both are separate
	/// objects, and each receives its own frame messages.
	/// </summary>
	private static CoinScript MakeCoin(string name)
	{
		GameObject coin = new GameObject(name);
		coin.AddComponent(typeof(Animation));
		GameObject body = new GameObject(name + "Body");
		body.transform.parent = coin.transform;
		CoinScript coinScript = (CoinScript)body.AddComponent(typeof(CoinScript));
		coinScript.IsRotate = true;
		return coinScript;
	}
	/// <summary>
	/// pref and platform return before StartNewObjects, so they can change what a later Start
	/// reads.
	/// </summary>
	private static void Run(string[] words)
	{
		if (words.Length == 0)
		{
			return;
		}
		switch (words[0])
		{
		case "pref":
			// An integer value is stored as an int, anything else as a string. For example, "pref
			// level 5" stores 5, while "pref Mode story" stores text. PlayerPrefs is typed, so
			// GetInt on a string key returns its default.
			if (int.TryParse(words[2], out int number))
			{
				PlayerPrefs.SetInt(words[1], number);
			}
			else
			{
				PlayerPrefs.SetString(words[1], words[2]);
			}
			return;
		case "platform":
			Application.platform = Enum.Parse<RuntimePlatform>(words[1]);
			return;
		}
		// Every other command, known or not, first sends Start to new active objects.
		Host.StartNewObjects();
		switch (words[0])
		{
		case "click":
			// The point lasts one frame. The first button whose rectangle holds it uses it up.
			GUI.click = (float.Parse(words[1]), float.Parse(words[2]));
			Host.Frame();
			break;
		case "key":
			Input.keyDown = Enum.Parse<KeyCode>(words[1]);
			Host.Frame();
			break;
		case "wait":
			Time.time += float.Parse(words[1]);
			Host.Frame();
			break;
		case "frames":
			// Stops as soon as a frame loads a level, so fewer frames than asked may run.
			for (int i = int.Parse(words[1]); i > 0 && Application.loadedLevel < 0; i--)
			{
				Host.Frame();
			}
			break;
		case "send":
			// Find returns the first object with that name. If none has it, a
			// NullReferenceException is thrown.
			GameObject.Find(words[1]).SendMessage(words[2]);
			break;
		case "collide":
		case "stay":
			// words[1] names the object that holds the script, words[2] tags this collider and
			// words[3] tags the other. Each call adds two new collider objects to the scene.
			Collision collision = new Collision { contacts = new ContactPoint[] { new ContactPoint { thisCollider = Host.MakeCollider(words[2]), otherCollider = Host.MakeCollider(words[3]) } } };
			GameObject.Find(words[1]).SendMessage((words[0] == "collide") ? "OnCollisionEnter" : "OnCollisionStay", collision);
			break;
		case "leave":
			GameObject.Find(words[1]).SendMessage("OnCollisionExit", new Collision { contacts = new ContactPoint[0] });
			break;
		case "trigger":
			GameObject.Find(words[1]).SendMessage("OnTriggerEnter", Host.MakeCollider("Player"));
			break;
		case "state":
			GameObject shown = GameObject.Find(words[1]);
			Rigidbody body = shown.GetComponent<Rigidbody>();
			// The Rigidbody test uses Object's bool conversion, so the centre of mass is printed
			// only when the object has one.
			Console.WriteLine(shown.name + (shown.activeSelf ? " shown" : " hidden") + ", scale " + shown.transform.localScale + ", rotation " + shown.transform.localRotation.eulerAngles + (body ? (", centre of mass " + body.centerOfMass) : string.Empty));
			break;
		default:
			Console.WriteLine("unknown command: " + string.Join(' ', words));
			break;
		}
	}
	/// <summary>
	/// The collider's object is named after its tag, and carries that same string as its tag.
	/// </summary>
	private static Collider MakeCollider(string tag)
	{
		return (Collider)new GameObject(tag) { tag = tag }.AddComponent(typeof(Collider));
	}
	// Start runs once on each active object before its first frame or message.
	private static void StartNewObjects()
	{
		// The list is copied because Start may add objects to it. Objects added during this loop
		// wait for the next call.
		foreach (GameObject gameObject in GameObject.all.ToArray())
		{
			// An inactive object is not added to the set, so it still gets Start once it is shown
			// again.
			if (gameObject.activeSelf && Host.started.Add(gameObject))
			{
				gameObject.SendMessage("Start");
			}
		}
	}
	private static void Frame()
	{
		// The counter is pre-incremented, so the first frame prints as 1.
		Console.WriteLine("-- frame " + ++Host.frame);
		Host.StartNewObjects();
		// Each message goes to every object before the next message is sent. So all FixedUpdate
		// calls come before any Update, and all Update calls before any OnGUI.
		foreach (string message in new string[] { "FixedUpdate", "Update", "OnGUI" })
		{
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				if (gameObject.activeSelf)
				{
					gameObject.SendMessage(message);
				}
			}
		}
		// Clearing these makes a click or key count for one frame only, even when no button took
		// the click.
		GUI.click = null;
		Input.keyDown = KeyCode.None;
	}
}
// The caller that the two confirmation dialogs are written for: it shows either one when told, draws
// it each frame, and prints which event a click raised, then hides it.
public class DialogsCaller : MonoBehaviour
{
	private ConfirmationExitDialog exitDialog;
	private ConfirmationRestartDialog restartDialog;
	/// <summary>
	/// The handlers are attached here. The send command reaches ShowExit or ShowRestart only after
	/// Start, because Run sends Start first.
	/// </summary>
	private void Start()
	{
		this.exitDialog = new ConfirmationExitDialog();
		this.exitDialog.Exit_Button_Yes_OnClick += () => this.Raised("Exit_Button_Yes_OnClick");
		this.exitDialog.Exit_Button_No_OnClick += () => this.Raised("Exit_Button_No_OnClick");
		this.restartDialog = new ConfirmationRestartDialog();
		this.restartDialog.Restart_Button_Yes_OnClick += () => this.Raised("Restart_Button_Yes_OnClick");
		this.restartDialog.Restart_Button_No_OnClick += () => this.Raised("Restart_Button_No_OnClick");
	}
	private void ShowExit()
	{
		this.exitDialog.Show();
	}
	private void ShowRestart()
	{
		this.restartDialog.Show();
	}
	private void OnGUI()
	{
		this.exitDialog.OnGUI();
		this.restartDialog.OnGUI();
	}
	/// <summary>
	/// Both dialogs are hidden, so after any click that raises an event, the next frame draws
	/// neither one.
	/// </summary>
	private void Raised(string eventName)
	{
		Console.WriteLine(eventName + " raised");
		this.exitDialog.Hide();
		this.restartDialog.Hide();
	}
}
