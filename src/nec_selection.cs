/*
 * Keeps a reference to an earlier panel and hides itself when OK is pressed.
 */
using UnityEngine;

public class nec_selection : MonoBehaviour {
	private GameObject prev_panel; 

	void Start () {
	
	}

	public void ok_pressed()
	{

		gameObject.SetActive (false);
	}

	public void set_prev_panel(GameObject setter_obj)
	{
		prev_panel = setter_obj;
	}
}
