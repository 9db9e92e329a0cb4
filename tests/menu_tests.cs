/*
 * Builds each menu script on new GameObjects, sends Unity's messages by hand and asserts on
 * activeSelf flags, sprites, label text, image alpha and the click sound. xUnit runs the
 * constructor before every test, giving a fresh click object as Camera.main with main_menu_1,
 * Audio set to yes and levels_unlocked at 20, while other PlayerPrefs and mission_no keep the
 * values of earlier tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so its tests never run in parallel: the scripts share static state.
public class menu_tests
{
	AudioSource click = make<AudioSource>();

	public menu_tests()
	{
		Camera.main = click.gameObject.AddComponent<Camera>();
		click.gameObject.AddComponent<main_menu_1>();
		PlayerPrefs.SetString("Audio", "yes");
		PlayerPrefs.SetInt("levels_unlocked", 20);
	}

	static T make<T>() where T : Component, new() => new GameObject().AddComponent<T>();
	static GameObject[] objects(int count) => Enumerable.Range(0, count).Select(i => new GameObject()).ToArray();

	[Fact]
	public void mission_panel()
	{
		mission_sel_locking panel = make<mission_sel_locking>();
		panel.mission_unlocked = objects(3);
		panel.mission_locked = objects(3);
		panel.SendMessage("OnEnable");
		for (int mission = 0; mission < 3; mission++)
			Assert.Equal([mission < 2, mission == 2], [panel.mission_unlocked[mission].activeSelf, panel.mission_locked[mission].activeSelf]);
		// Enabling the panel is expected to play the click, since Audio is yes.
		Assert.True(click.isPlaying);
	}

	[Theory]
	[InlineData(0, 15)] // finished
	[InlineData(1, 5)] // current
	[InlineData(2, 0)] // later
	public void level_panel(int mission, int levels_unlocked)
	{
		main_menu_1.mission_no = mission;
		level_selection_locking panel = make<level_selection_locking>();
		panel.unlocked_levels = objects(16);
		panel.locked_levels = objects(16);
		panel.SendMessage("OnEnable");
		for (int level = 1; level <= 15; level++)
			Assert.Equal([level <= levels_unlocked, level > levels_unlocked], [panel.unlocked_levels[level].activeSelf, panel.locked_levels[level].activeSelf]);
		Assert.True(click.isPlaying);
	}

	[Theory]
	[InlineData("yes", true)]
	[InlineData("no", false)]
	public void click_sound(string audio, bool played)
	{
		PlayerPrefs.SetString("Audio", audio);
		// Camera.main is the click object, so Click reaches its main_menu_1.
		Camera.main.SendMessage("Click");
		Assert.Equal(played, click.isPlaying);
	}

	[Fact]
	public void music_and_sound_buttons()
	{
		PlayerPrefs.SetString("Music", "yes");
		PlayerPrefs.SetString("Audio", "no");
		Image image = make<Image>();
		sprite_switch button = image.gameObject.AddComponent<sprite_switch>();
		button.image_1 = new Sprite();
		button.image_2 = new Sprite();
		button.SendMessage("Start");
		// With Music yes, Start must show image_1, and the two swaps then go to image_2 and back.
		Assert.Same(button.image_1, image.sprite);
		button.sprite_swap();
		Assert.Same(button.image_2, image.sprite);
		button.sprite_swap2();
		Assert.Same(button.image_1, image.sprite);
	}

	[Fact]
	public void price_label()
	{
		purchase_meta item = make<purchase_meta>();
		item.text_label = item.gameObject.AddComponent<Text>();
		item.price = 99;
		item.SendMessage("Start");
		Assert.Equal("99", item.text_label.text);
	}

	[Fact]
	public void notice_panel()
	{
		nec_selection panel = make<nec_selection>();
		panel.ok_pressed();
		Assert.False(panel.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(1, 0.1f, 10)] // playing
	[InlineData(0, 0, 34)] // paused
	public void fade_in(float time_scale, float delta_time, int frames)
	{
		Time.timeScale = time_scale;
		Time.deltaTime = delta_time;
		RawImage image = make<RawImage>();
		image.gameObject.AddComponent<curve_fadeout>().curve = AnimationCurve.Linear(0, 0, 1, 1);
		image.SendMessage("OnEnable");
		foreach (string message in new[] { "Start", "OnEnable" })
		{
			image.SendMessage(message);
			float start = image.color.a;
			// Start must leave alpha at 0.5, and the second OnEnable must leave it at 0.
			Assert.Equal(message == "Start" ? 0.5f : 0, start);
			image.SendMessage("Update");
			Assert.InRange(image.color.a, start, 0.9f);
			// When paused, deltaTime is 0, yet 34 frames must still reach full alpha, so the fade
			// cannot rely on deltaTime alone.
			for (int frame = 1; frame < frames; frame++)
				image.SendMessage("Update");
			Assert.Equal(1, image.color.a, 0.001);
		}
	}
}
