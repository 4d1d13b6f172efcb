// The program's start. It does Unity's part: builds the scenes, fills the scripts' inspector fields, runs the
// frame loop and turns the commands typed on standard input into clicks, presses, movement and trigger contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Scene names in play order. levels[i] is registered with Level(i + 1), so scenaKopce1 is
	/// level 1 and builds CilScript1, and scenaHory3 is level 9.
	/// </summary>
	static readonly string[] levels = { "scenaKopce1", "scenaKopce2", "scenaKopce3", "scenaPoust1", "scenaPoust2", "scenaPoust3", "scenaHory1", "scenaHory2", "scenaHory3" };

	// Inspector fields that point at an object of another name.
	static readonly Dictionary<string, string> alias = new Dictionary<string, string> {
		["zpomaleniObjekt"] = "ReklamaObject", ["Banergame"] = "ReklamaObject", ["InterestObjekt"] = "ReklamaObject", ["rek"] = "ReklamaObject",
		["naprava"] = "Naprava", ["USEMotor"] = "Naprava", ["hlava"] = "Hlava", ["ZvukMotoru"] = "Auto",
	};

	// The scene's buttons: "click NAME", "down NAME" and "up NAME".
	static readonly Dictionary<string, Action> on = new Dictionary<string, Action> ();

	/// <summary>
	/// Runs until standard input ends or Application.isPlaying turns false, which Quit does. Each
	/// line is one command plus its frames.
	/// </summary>
	public static void Main () {
		Start ();
		string line;
		while (Application.isPlaying && (line = Console.ReadLine ()) != null) Command (line);
	}

	public static void Start () {
		// Set again on each Start because a Quit earlier in the same process leaves it false, and
		// Main's loop would then read nothing.
		Application.isPlaying = true;
		Scene ("MenuScene", Menu);
		for (int i = 0; i < levels.Length; i++) {
			// A copy per pass is needed. The lambdas would otherwise all share i, which is 9 when
			// the loop ends, and every level would build as Level(10).
			int n = i + 1;
			Scene (levels[i], () => Level (n));
		}
		// This only queues the menu. The Step below loads it, builds and wires it, and then runs
		// its first frame.
		Application.LoadLevel ("MenuScene");
		Engine.Step ();
	}

	static void Scene (string name, Action build) {
		Engine.scenes[name] = () => {
			Console.WriteLine ("scene " + name);
			// The old scene's button actions are dropped before building, so a command never
			// reaches objects of the scene that was just cleared.
			on.Clear ();
			// Every scene gets ReklamaObject first, so the aliased fields of its scripts can find
			// it.
			Build ("ReklamaObject:Reklama ReklamaGame");
			build ();
			// Wiring runs last, once all of the scene's objects exist.
			Wire ();
		};
	}

	static void Menu () {
		Build ("Main Camera:Camera licensemanager eulaurl urlscript ManagerScript LoadLevel|tabulka|ACCEPTButton:Button|eulaButton:Button|policyButton:Button|PlayButton:Button|-PlayImage|QuitButton:Button|ResetButton:Button|-DelPref:DelPref|-Levels");
		for (int i = 1; i <= 9; i++) {
			int n = i;
			// Button1 to Button9 are children of the hidden Levels, so they stay hidden in the
			// hierarchy until PlayButton shows Levels. Button9 gets no zamek object.
			Build ("Button" + i + ":Button" + (i < 9 ? "|zamek" + i : ""), Obj ("Levels"));
			// The method is found by name at click time, and Engine.Call returns false without a
			// message when LoadLevel has no such method.
			on["click Button" + i] = () => Engine.Call (One<LoadLevel> (), "loadlevel" + n);
		}
		// PlayButton starts locked, and Command refuses clicks on it until a script sets
		// interactable.
		Obj ("PlayButton").GetComponent<Button> ().interactable = false;
		on["click ACCEPTButton"] = () => One<eulaurl> ().Agree ();
		on["click eulaButton"] = () => One<urlscript> ().EulaUrl ();
		on["click policyButton"] = () => One<urlscript> ().PrivacyPolicysUrl ();
		on["click PlayButton"] = () => Obj ("Levels").SetActive (true);
		on["click QuitButton"] = () => One<LoadLevel> ().vypnout ();
		// DelPref is built hidden, so its behaviour's Main and Start only run in the frame after
		// this shows it.
		on["click ResetButton"] = () => Obj ("DelPref").SetActive (true);
	}

	static void Level (int n) {
		// The goal script is CilScript plus the level number. Auto carries two WheelJoint2D and
		// Naprava one, and a field named naprava is aliased to Naprava and gets that one.
		Build ("Main Camera:Camera Time1 camerazoom|Auto:carcontrol Raycasting RaycastingDestroy BlatoScript Rigidbody2D WheelJoint2D WheelJoint2D AudioSource|Naprava:WheelJoint2D"
			+ "|Hlava:HingeJoint2D hlavarotace CrashSoundScript AudioSource|Kolo:Raycast2D Rigidbody2D Collider2D|Zem:Collider2D|Checkpoint:Checkpoint|Cil:CilScript" + n
			+ "|Vrak:allcompo WheelJoint2D WheelJoint2D|Kolecko:Rotate|Hudba:AudioSource|-ReklamaLoading:ReklamaLoading|meric:Text|PlynButton:Button|ZpateckaButton:Button"
			+ "|loadlevButton:Button Prejitdomenu|loadlev:Button prechodscript|ReklamaButton:Button|Falesny:Button|imagescript:Image|FalesnyObjekt|teziste|teziste2"
			+ "|start|cil|start_s|cil_s|-kour|-blato|sound|-FAIL|text|Cvlajka|-loadlev2");
		// After the resize below, Zem's box spans y -2 to 0. Kolo (y 0 to 1) rests on its top, cil
		// at -0.5 lies inside it and cil_s at 2 lies above it.
		foreach (var p in "Zem 0 -1|Auto 0 1|Kolo 0 0.5|Hlava 0 2.5|start 0 1|cil 0 -0.5|start_s 0 2.5|cil_s 0 2".Split ('|')) Move (p);
		GameObject zem = Obj ("Zem"), kolo = Obj ("Kolo");
		zem.tag = "zem";
		zem.layer = LayerMask.NameToLayer ("ground");
		zem.GetComponent<Collider2D> ().size = new Vector2 (1000, 2);
		kolo.tag = "auto";
		// NameToLayer gives 8 for ground in LayerMask's table, so the mask is 256 and only Zem's
		// layer is tested. Kolo itself stays on layer 0.
		kolo.GetComponent<Raycast2D> ().ground = 1 << zem.layer;
		Obj ("teziste").transform.localPosition = new Vector3 (0, -0.5f);
		Obj ("teziste2").transform.localPosition = new Vector3 (0, 0.5f);
		Obj ("Main Camera").GetComponent<Camera> ().orthographicSize = 10;
		// Set by hand because Wire fills only GameObject and Component fields, and AudioClip and
		// PhysicMaterial are neither.
		Obj ("Hlava").GetComponent<CrashSoundScript> ().crash = new AudioClip ();
		Obj ("Vrak").GetComponent<allcompo> ().Pneumaterial = new PhysicMaterial ();
		// loadlev starts locked, and a click on it is refused until a script makes it
		// interactable.
		Obj ("loadlev").GetComponent<Button> ().interactable = false;
		on["down PlynButton"] = () => { One<carcontrol> ().Plyn (); One<BlatoScript> ().zap (); One<camerazoom> ().zapZoom (); };
		on["up PlynButton"] = () => { One<carcontrol> ().volnobeh (); One<BlatoScript> ().vyp (); One<camerazoom> ().vypZoom (); };
		on["down ZpateckaButton"] = () => One<carcontrol> ().brzda ();
		on["up ZpateckaButton"] = () => One<carcontrol> ().volnobeh1 ();
		on["click loadlevButton"] = () => One<Prejitdomenu> ().LoadLevMenu ();
		on["click loadlev"] = () => One<prechodscript> ().prechod ();
		// ReklamaLoading is built hidden; showing it lets its behaviour start on the next frame.
		on["click ReklamaButton"] = () => { One<ReklamaGame> ().UkazReklamu (); Obj ("ReklamaLoading").SetActive (true); };
	}

	// "NAME:Type Type|-NAME": the objects with their components; a leading - builds the object hidden.
	static void Build (string spec, GameObject parent = null) {
		foreach (var o in spec.Split ('|')) {
			var p = o.Split (':');
			// A leading - hides only the object itself; its children are then hidden through
			// activeInHierarchy.
			var g = new GameObject (p[0].TrimStart ('-')) { active = p[0][0] != '-' };
			g.transform.parent = parent?.transform;
			// Types are looked up by simple name in this assembly. An unknown name makes First
			// throw, and a name given twice adds two components, as with Auto's two WheelJoint2D.
			if (p.Length > 1) foreach (var t in p[1].Split (' ')) g.AddComponent (typeof (Program).Assembly.GetTypes ().First (x => x.Name == t));
		}
	}

	// As a scene file does: a field takes the object named like it, or the scene's only component of its type.
	static void Wire () {
		// Includes components on hidden objects, so their fields are wired too.
		var all = Engine.objects.SelectMany (g => g.components).ToList ();
		foreach (var c in all.OfType<MonoBehaviour> ())
			foreach (var f in c.GetType ().GetFields ()) {
				// The field's name, or its alias, picks the object. Fields of other types keep
				// their values.
				var g = Obj (alias.GetValueOrDefault (f.Name, f.Name));
				if (f.FieldType == typeof (GameObject)) f.SetValue (c, g);
				else if (typeof (Component).IsAssignableFrom (f.FieldType)) {
					var same = all.Where (f.FieldType.IsInstanceOfType).ToList ();
					// Both branches overwrite the field, with null when nothing matches. For
					// example, a Button field named Falesny gets Falesny's Button, while a type
					// found twice in the scene with no object of the field's name is left null.
					f.SetValue (c, g?.GetComponent (f.FieldType) ?? (same.Count == 1 ? same[0] : null));
				}
			}
	}

	static GameObject Obj (string name) => Engine.objects.FirstOrDefault (g => g.name == name);
	static GameObject Named (string name) => Obj (name) ?? throw new ArgumentException ("no object named " + name);
	/// <summary>
	/// Commands act only on objects visible in the hierarchy, so a button under the hidden Levels
	/// gives this message instead of a click.
	/// </summary>
	static GameObject Shown (string name) {
		var g = Named (name);
		return g.activeInHierarchy ? g : throw new ArgumentException (name + " is hidden: nothing happens");
	}
	/// <summary>
	/// Returns the first match in object order. If there is none, First throws, and Command prints
	/// that as the error.
	/// </summary>
	static T One<T> () => Engine.objects.SelectMany (g => g.components).OfType<T> ().First ();
	/// <summary>
	/// Uses the invariant culture, so 0.5 parses the same under any locale.
	/// </summary>
	static float F (string s) => float.Parse (s, CultureInfo.InvariantCulture);

	static void Move (string args) {
		var a = args.Split (' ');
		// Sets the world position only; localPosition is a separate field of Transform and keeps
		// its value.
		Named (a[0]).transform.position = new Vector3 (F (a[1]), F (a[2]));
	}

	// One command, then one frame (or the frames of a wait).
	public static void Command (string line) {
		// Splits at the first space only, so names with spaces such as Main Camera stay whole.
		var p = line.Trim ().Split (' ', 2);
		string rest = p.Length > 1 ? p[1] : "";
		int frames = 1;
		try {
			switch (p[0]) {
			case "click": case "down": case "up":
				// An object without a Button passes this check, so the action table alone decides.
				if (Shown (rest).GetComponent<Button> () is { interactable: false }) Console.WriteLine (rest + " is not interactable: nothing happens");
				else if (on.TryGetValue (p[0] + " " + rest, out var press)) press ();
				else Console.WriteLine ("nothing is wired to " + p[0] + " " + rest);
				break;
			// One frame is 0.02 s. wait 1 runs 50 frames, and wait 0.25 gives 12.5, which
			// Math.Round takes to 12.
			case "wait": frames = (int)Math.Round (F (rest) * 50); break;
			case "move": Move (rest); break;
			case "enter":
				var e = rest.Split (' ', 2);
				var other = Shown (e[1]).GetComponent<Collider2D> () ?? throw new ArgumentException (e[1] + " has no collider");
				// Each behaviour on the first object gets the second object's collider.
				// Engine.Call skips behaviours without a one-parameter OnTriggerEnter2D.
				foreach (var b in Shown (e[0]).components.OfType<MonoBehaviour> ()) Engine.Call (b, "OnTriggerEnter2D", other);
				break;
			case "show": Show (Named (rest)); break;
			default: Console.WriteLine ("unknown command: " + line); break;
			}
		} catch (Exception x) {
			Console.WriteLine (x.Message);
		}
		for (int i = 0; i < frames; i++) Engine.Step ();
	}

	static void Show (GameObject g) {
		Console.WriteLine (g.name + " active=" + g.activeInHierarchy + " tag=" + g.tag);
		foreach (var c in g.components) Console.WriteLine ("  " + c.GetType ().Name + " " + Fields (c));
	}

	static string Fields (object o) => string.Join (" ", o.GetType ().GetFields ().Select (f => f.Name + "=" + Fmt (f.GetValue (o))));

	/// <summary>
	/// Objects and components print by name and numbers in the invariant culture. Other values
	/// print recursively by their public fields, so a Vector3 prints as {x=0 y=-0.5 z=0}.
	/// </summary>
	static string Fmt (object v) => v switch {
		null => "null",
		GameObject g => g.name,
		Component c => c.gameObject.name,
		IFormattable f => f.ToString (null, CultureInfo.InvariantCulture),
		string or bool => v.ToString (),
		_ => "{" + Fields (v) + "}",
	};
}
