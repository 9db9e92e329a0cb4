/*
 * Opens the three mission buttons from the saved level count, switching each between its locked
 * and unlocked object.
 */
using UnityEngine;

public class mission_sel_locking : MonoBehaviour
{
    public GameObject[] mission_locked;
    public GameObject[] mission_unlocked;
    public static int levels_in_mission = 15;
	private int levels_unlocked=1;
    
    void OnEnable()
    { 
     levels_unlocked = PlayerPrefs.GetInt("levels_unlocked");
      // Integer division: for example, 20 unlocked levels gives 1, which opens missions 0 and 1
      // and leaves mission 2 locked.
      int missions_completed=levels_unlocked/levels_in_mission;
      for(int i=0;i<3;i++)
      {
    	   if(i<=missions_completed)
        { 
            mission_unlocked[i].SetActive(true);
            mission_locked[i].SetActive(false);
        }
        else
        {
            mission_unlocked[i].SetActive(false);
            mission_locked[i].SetActive(true);
        }
       }
       Camera.main.SendMessage("Click");
    }
}
