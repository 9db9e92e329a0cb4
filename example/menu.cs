/*
 * Stores each key=value argument in PlayerPrefs, then builds each menu script on new GameObjects,
 * sends it the messages Unity would and prints the result. The click AudioSource is also
 * Camera.main and carries main_menu_1, so its isPlaying shows whether a Click reached it. The
 * arguments are stored first so the scripts see them when they are enabled.
 */
#:project ../src/game.csproj
// Does Unity's part for a menu scene and prints what each script shows.
using UnityEngine;
using UnityEngine.UI;

// Only the first '=' splits, so name=a=b stores the value a=b.
foreach (string[] pair in args.Select(arg => arg.Split('=', 2)))
{
	// Whole numbers go in with SetInt, and anything else, such as 3.5, goes in with SetString.
	if (int.TryParse(pair[1], out int number))
		PlayerPrefs.SetInt(pair[0], number);
	else
		PlayerPrefs.SetString(pair[0], pair[1]);
}
AudioSource click = make<AudioSource>();
Camera.main = click.gameObject.AddComponent<Camera>();
click.gameObject.AddComponent<main_menu_1>();

mission_sel_locking missions = make<mission_sel_locking>();
missions.mission_unlocked = objects(3);
missions.mission_locked = objects(3);
missions.SendMessage("OnEnable");
level_selection_locking levels = make<level_selection_locking>();
levels.unlocked_levels = objects(16);
levels.locked_levels = objects(16);
for (int mission = 0; mission < 3 && missions.mission_unlocked[mission].activeSelf; mission++)
{
	// mission_no is static, so it is set before each OnEnable of the reused level panel.
	main_menu_1.mission_no = mission;
	levels.SendMessage("OnEnable");
	// Indexes 1 to 15 are printed, and index 0 of the 16 is skipped.
	Console.WriteLine($"mission {mission} unlocked, levels unlocked: " + string.Join(" ", Enumerable.Range(1, 15).Where(level => levels.unlocked_levels[level].activeSelf)));
}
Console.WriteLine("click sound played: " + click.isPlaying);

foreach (string setting in new[] { "Music", "Audio" })
{
	sprite_switch button = make<Image>().gameObject.AddComponent<sprite_switch>();
	// image_1 stays null, so a non-null sprite means image_2 is showing.
	button.image_2 = new Sprite();
	button.music_button = setting == "Music";
	button.SendMessage("Start");
	Console.Write($"{setting} button on: {button.GetComponent<Image>().sprite != null}, after its swap: ");
	button.SendMessage(setting == "Music" ? "sprite_swap" : "sprite_swap2");
	Console.WriteLine(button.GetComponent<Image>().sprite != null);
}

purchase_meta item = make<purchase_meta>();
item.text_label = item.gameObject.AddComponent<Text>();
item.price = 99;
item.SendMessage("Start");
Console.WriteLine("price label: " + item.text_label.text);

nec_selection notice = make<nec_selection>();
notice.ok_pressed();
Console.WriteLine("notice panel shown after OK: " + notice.gameObject.activeSelf);

RawImage image = make<RawImage>();
image.gameObject.AddComponent<curve_fadeout>().curve = AnimationCurve.Linear(0, 0, 1, 1);
image.SendMessage("OnEnable");
Time.deltaTime = 0.1f;
foreach (string message in new[] { "Start", "OnEnable" }) // then disabled and enabled again
{
	image.SendMessage(message);
	Console.Write("image alpha:");
	for (int frame = 0; frame < 10; frame++)
	{
		image.SendMessage("Update");
		Console.Write($" {image.color.a:0.00}");
	}
	Console.WriteLine();
}

T make<T>() where T : Component, new() => new GameObject().AddComponent<T>();
GameObject[] objects(int count) => Enumerable.Range(0, count).Select(i => new GameObject()).ToArray();
