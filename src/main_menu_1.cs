/*
 * Plays this object's AudioSource on Click when the Audio preference is yes.
 */
using UnityEngine;

public class main_menu_1 : MonoBehaviour
{
	public static int mission_no;

	void Click()
	{
		if (PlayerPrefs.GetString("Audio") == "yes")
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
