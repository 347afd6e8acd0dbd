// The start: does the engine's part. Builds the menu scene and registers "@Scene", which the menu's
// own script loads, then plays the player's clicks from standard input, one a line: a tag ("next")
// is pressed and released a frame later, "rotate 1.5" is held that long, "wait 2" runs frames.
using System;
using System.Globalization;
using UnityEngine;

public static class Host {
	public static Botões botoes;
	public static rotate giro;

	public static void Main () {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			float seconds = words.Length > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 0;
			if (words[0] == "wait") Wait(seconds);
			else Click(words[0], seconds);
			int slot = botoes.PosicaoArma;
			Console.WriteLine("slot " + slot + ", Z " + botoes.transform.position.z + "; rotate's slot " + giro.PosicaoArma
				+ "; shots " + Field(botoes, "gunmunicao" + slot) + ", flash " + (((GameObject) Field(botoes, "gunfire" + slot)).renderer.enabled ? "shown" : "hidden")
				+ ", rotation " + ((GameObject) Field(botoes, "gun" + slot)).transform.eulerAngles);
		}
	}

	// Loads the menu scene and runs the frames that bring "@Scene" in and start it.
	public static void Start () {
		Engine.scenes["menu"] = () => new GameObject("menu").AddComponent<menu>();
		Engine.scenes["@Scene"] = Scene;
		Application.LoadLevel("menu");
		Engine.Frame();
		Engine.Frame();
	}

	// "@Scene" as the editor would set it up; the buttons sit apart, at their own screen points.
	static void Scene () {
		botoes = new GameObject("carrossel").AddComponent<Botões>();
		botoes.gameObject.AddComponent<AudioSource>();
		giro = new GameObject("giro").AddComponent<rotate>();
		new GameObject("banner").AddComponent<banner>();
		botoes.propaganda = new GameObject("propaganda");
		botoes.propaganda.transform.position = new Vector3(0, -100, 0);
		botoes.gunblaser = new GameObject("gunblaser");
		for (int i = 1; i <= 11; i++) {
			GameObject gun = new GameObject("gun" + i);
			gun.AddComponent<Animation>().clip = new AnimationClip { name = "animacao" + i };
			GameObject fire = new GameObject("gunfire" + i);
			fire.AddComponent<Renderer>();
			Set(botoes, "gun" + i, gun);
			Set(giro, "gun" + i, gun);
			Set(botoes, "gunfire" + i, fire);
			Set(botoes, "gunsom" + i, new AudioClip { name = "som" + i });
			Set(botoes, "gunanimacao" + i, gun.animation.clip);
		}
		string[] tags = { "next", "previous", "fire", "reaload", "rotate" };
		for (int i = 0; i < tags.Length; i++)
			new GameObject(tags[i]) { tag = tags[i] }.transform.position = new Vector3(100 * (i + 1), 0, 0);
	}

	static void Set (object script, string field, object value) {
		script.GetType().GetField(field).SetValue(script, value);
	}

	public static object Field (object script, string field) {
		return script.GetType().GetField(field).GetValue(script);
	}

	// Presses the mouse on the object with the tag, holds it for the seconds, then releases it.
	public static void Click (string tag, float seconds) {
		GameObject button = Engine.objects.Find(o => o.tag == tag);
		if (button == null) {
			Console.WriteLine("nothing is tagged " + tag);
			return;
		}
		Input.Press(button.transform.position);
		Engine.Frame();
		Wait(seconds);
		Input.Release();
		Engine.Frame();
	}

	public static void Wait (float seconds) {
		for (float t = 0; t < seconds; t += Time.deltaTime) Engine.Frame();
	}
}
