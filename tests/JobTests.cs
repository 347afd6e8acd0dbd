// One test a job the game does (start, browse, fire, reload, ads, spin, banner), each through the
// menu scene that the example starts. The engine stand-in's state is global, as the engine's is,
// so the tests run one at a time.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	StringWriter output = new StringWriter();

	public JobTests () {
		// Standard error goes to the same buffer, so the missing-scene message from LoadLevel is
		// visible to the output checks.
		System.Console.SetOut(output);
		System.Console.SetError(output);
		Host.Start();
	}

	/// <summary>
	/// These read the game's fields by name through reflection; a renamed field makes GetField
	/// return null and the helper throw at run time.
	/// </summary>
	static int Shots (int slot) { return (int) Host.Field(Host.botoes, "gunmunicao" + slot); }
	static bool Flash (int slot) { return ((GameObject) Host.Field(Host.botoes, "gunfire" + slot)).renderer.enabled; }
	static Transform Gun (int slot) { return ((GameObject) Host.Field(Host.botoes, "gun" + slot)).transform; }
	/// <summary>
	/// Splitting on the text gives one more piece than it has occurrences: "a x b x" split on "x"
	/// gives three pieces, so two.
	/// </summary>
	int Count (string text) { return output.ToString().Split(text).Length - 1; }

	[Fact]
	public void Start_MenuLoadsTheMainSceneAndItsScriptsStart () {
		Assert.Contains("level loaded: @Scene", output.ToString());
		Assert.DoesNotContain(Engine.objects, o => o.name == "menu");
		Assert.Equal(1, Host.botoes.PosicaoArma);
		Assert.Equal(1, Host.giro.PosicaoArma);
		Assert.False(Flash(1));

		// With "@Scene" gone, LoadLevel prints the error and returns before clearing objects, so
		// only the menu object remains.
		Engine.scenes.Remove("@Scene");
		Application.LoadLevel("menu");
		Engine.Frame();
		Assert.Contains("no scene is registered as \"@Scene\"", output.ToString());
		Assert.Equal("menu", Assert.Single(Engine.objects).name);
	}

	[Fact]
	public void Browse_MovesToTheSlotsZAndStaysWithinSlots1To11 () {
		Host.Click("previous", 0);
		Assert.Equal(1, Host.botoes.PosicaoArma);
		Host.Click("next", 0);
		Assert.Equal(4.9f, Host.botoes.transform.position.z);
		// Ten more clicks from slot 2 would reach 12, so seeing 11 shows the slot stops at its
		// top.
		for (int i = 0; i < 10; i++) Host.Click("next", 0);
		Assert.Equal(11, Host.botoes.PosicaoArma);
		Assert.Equal(61, Host.botoes.transform.position.z);
	}

	[Fact]
	public void Fire_ShowsFlashPlaysAndCountsThenWaitsAndStopsWhenSpent () {
		Host.Click("fire", 0);
		Assert.Equal(1, Shots(1));
		Assert.True(Flash(1));
		Assert.Equal(1, Count("sound: som1"));
		Assert.Equal(1, Count("animation: gun1 plays animacao1"));
		Host.Wait(0.05f);
		Assert.False(Flash(1));
		Host.Wait(0.4f);
		// About 0.45 s after the first shot a click is refused; by about 0.75 s it counts.
		Host.Click("fire", 0);
		Assert.Equal(1, Shots(1));
		Host.Wait(0.3f);
		Host.Click("fire", 0);
		Assert.Equal(2, Shots(1));

		Host.Wait(0.7f);
		Host.Click("next", 0);
		Host.Click("fire", 0);
		Host.Wait(0.2f);
		Host.Click("fire", 0);
		Assert.Equal(1, Shots(2));
		Host.Wait(0.1f);
		Host.Click("fire", 0);
		Assert.Equal(2, Shots(2));

		Host.Click("next", 0);
		for (int i = 0; i < 5; i++) {
			Host.Click("fire", 0);
			Host.Wait(0.7f);
		}
		// Five tries 0.7 s apart give only four shots and four sounds, so the fifth is refused
		// once slot 3 is spent.
		Assert.Equal(4, Shots(3));
		Assert.Equal(4, Count("sound: som3"));
	}

	[Fact]
	public void Reload_ResetsTheSelectedWeaponAndAllowsAShotAtOnce () {
		Host.Click("fire", 0);
		Host.Click("next", 0);
		Host.Click("fire", 0);
		// Reload clears only the selected slot 2, leaving slot 1 at one.
		Host.Click("reaload", 0);
		Assert.Equal(0, Shots(2));
		Assert.Equal(1, Shots(1));
		Host.Click("fire", 0);
		Assert.Equal(1, Shots(2));
	}

	[Fact]
	public void Ads_ShowWhenLeavingSlot4Forward_Or6Back () {
		for (int i = 0; i < 3; i++) Host.Click("next", 0);
		Assert.Equal(0, Count("instantiated"));
		// Leaving slot 4 forward instantiates one ad; going 5 to 6 adds none, and 6 back to 5 adds
		// a second.
		Host.Click("next", 0);
		Assert.Single(Engine.objects, o => o.name == "propaganda(Clone)");
		Host.Click("next", 0);
		Assert.Single(Engine.objects, o => o.name == "propaganda(Clone)");
		Host.Click("previous", 0);
		Assert.Equal(2, Engine.objects.Count(o => o.name == "propaganda(Clone)"));
	}

	[Fact]
	public void Spin_TurnsTheSelectedWeaponWhileHeld () {
		Host.Click("rotate", 1);
		float turned = Gun(1).eulerAngles.z;
		Assert.True(turned > 50);
		Host.Wait(0.5f);
		Assert.Equal(turned, Gun(1).eulerAngles.z);

		// After four clicks gun 5 turns on Y while gun 1 keeps its angle, so the spin follows the
		// selected slot.
		for (int i = 0; i < 4; i++) Host.Click("next", 0);
		Host.Click("rotate", 1);
		Assert.True(Gun(5).eulerAngles.y < -50);
		Assert.Equal(turned, Gun(1).eulerAngles.z);
	}

	[Fact]
	public void Banner_AutomaticAtTheBottomOnceItStarts () {
		// One line after a second of frames shows the banner is added once, not each frame.
		Host.Wait(1);
		Assert.Equal(1, Count("banner: AUTOMATIC at BOTTOM"));
	}
}
