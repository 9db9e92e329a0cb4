/*
 * Fades a RawImage up to full opacity, stepping a 0-to-1 progress value through an animation curve
 * each frame. Start begins the first fade from half alpha. Each later enable restarts it from
 * zero.
 */
using UnityEngine;

public class curve_fadeout : MonoBehaviour
{

    public AnimationCurve curve;
    private Vector3 targetToReach, currentPosition;
    private float incrementStep;
	private Transform thisTransform;
    private Color initial_color, target_color;
    private UnityEngine.UI.RawImage this_image;
	
	[Range(0,1)]
	public float speed =1f;
	public bool QuickSlideOnEnable=true;
	
	public Vector3 quickSlideDistance = new Vector3(-200,0,0);
    /// <summary>
    /// Stays true until Start runs, so the OnEnable call that comes before Start is skipped.
    /// </summary>
    private bool first_time = true;
	
	
	void OnEnable ()
	{
		if(first_time)
		return;
        this_image = GetComponent<UnityEngine.UI.RawImage>();
        initial_color = this_image.color;
        target_color = new Vector4(initial_color.r, initial_color.g, initial_color.b, 1);

        if (QuickSlideOnEnable)
		{
            this_image.color = new Vector4(initial_color.r, initial_color.g, initial_color.b, 0);
            incrementStep = 0;
		}	
		
	}
	
    void Start()
    {
        first_time = false;
		this_image = GetComponent<UnityEngine.UI.RawImage>();
        initial_color = this_image.color;
        target_color = new Vector4(initial_color.r, initial_color.g, initial_color.b, 1);
        if (QuickSlideOnEnable)
        {
            this_image.color = new Vector4(initial_color.r, initial_color.g, initial_color.b, 0.5f);
           incrementStep = 0;
        }
    }
	void Update ()
	{
		
		
			if(incrementStep>=1)
			return;
			
			// Time.deltaTime shrinks with timeScale, so when the game is paused or nearly so, a
			// fixed 0.03 step per frame keeps the fade moving.
			if(Time.timeScale<=0.1)
			{ incrementStep+=0.03f;
			   this_image.color = Vector4.Lerp(this_image.color, target_color, incrementStep);

			}
			// Lerping from the current colour rather than the initial one makes the fade ease in.
			// With speed 1, progress reaches 1 after about one scaled second, and Update then
			// returns early.
			this_image.color = Vector4.Lerp(this_image.color, target_color, curve.Evaluate(incrementStep)); 
			       incrementStep+=speed*Time.deltaTime;
	}
}
