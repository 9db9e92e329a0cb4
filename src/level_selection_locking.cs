/*
 * Shows which levels of the chosen mission are open, using the saved unlocked-level count and the
 * shared levels-per-mission size.
 */
using UnityEngine;

public class level_selection_locking : MonoBehaviour
{

    private int levels_unlocked=1,mission_selected;
	public GameObject[] unlocked_levels,locked_levels;
	
	
    void OnEnable()
    {    
       levels_unlocked = PlayerPrefs.GetInt("levels_unlocked");
	   mission_selected=main_menu_1.mission_no;
	   int current_mission_levels_comp=0;
	   // Example with 15 levels per mission and 17 unlocked: mission 1 gets 17%15=2 open levels,
	   // mission 0 gets all of them, and mission 2 gets none.
	   if((levels_unlocked/mission_sel_locking.levels_in_mission)==mission_selected)
	   {
	   	current_mission_levels_comp=levels_unlocked%mission_sel_locking.levels_in_mission;
	   }
	   else if( (levels_unlocked/mission_sel_locking.levels_in_mission) < mission_selected )
	   {
	   	current_mission_levels_comp=0;
	   }
	   else
	   {
	   	current_mission_levels_comp=levels_unlocked;
	   }
		
	// Indices run from 1 to 15, so both arrays need at least 16 entries. Each level shows exactly
	// one of its two objects.
	for(int i=1;i<=mission_sel_locking.levels_in_mission;i++)
	{		
		
		if(i<=current_mission_levels_comp)
		{
			unlocked_levels[i].SetActive(true);
		}
		else
		{
			unlocked_levels[i].SetActive(false);
		}
		
		if(i>current_mission_levels_comp)
		{
			locked_levels[i].SetActive(true);
		}
		else
		{
			locked_levels[i].SetActive(false);
		}
		
	}
			Camera.main.SendMessage("Click");

	}
}
