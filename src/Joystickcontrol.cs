/*
 * Turns drags on a UI background image into a steering vector and moves the selected bus with it
 * each frame. Start picks the bus from the saved "selectedbus" preference, then caches both
 * images, the bus animator and the hurdle colliders. Pointer events write inputVector, which
 * Horizontal and Vertical read, falling back to keyboard axes when it is zero. IsJump turns hurdle
 * colliders off, and EndJump turns them back on after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Joystickcontrol : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{

    private Image bgimage;
    private Image joystickImage;
    private Vector3 inputVector;

	public GameObject playercar1;
	public GameObject playercar2;
	public GameObject playercar3;
	public GameObject playercar4;
	public GameObject playercar5;
	public GameObject cube;
	public Animator anim;
	public GameObject[] jumpHurdlemain;
	public Collider[] jumpHurdle1;
	public Collider[] jumpHurdle2;
		
	// Use this for initialization
	void Start () 
	{

		// Children 1 and 2 of each hurdle supply its colliders, except in level "1". Both arrays
		// must be at least as long as jumpHurdlemain.
		if (!Application.loadedLevelName.Equals("1"))
		{
			for(int i=0;i<jumpHurdlemain.Length;i++)
			{
					
				jumpHurdle1[i]=jumpHurdlemain[i].transform.GetChild (1).GetComponent<Collider> ();
				jumpHurdle2[i]=jumpHurdlemain[i].transform.GetChild (2).GetComponent<Collider> ();
			}

		}
	 // If no name matches, cube keeps its inspector value.
	 string selBus=PlayerPrefs.GetString ("selectedbus");
		if (selBus.Equals("bus1"))
		{
			this.cube=playercar1;
		}
		if (selBus.Equals("bus2"))
		{
			this.cube=playercar2;
		}
		if (selBus.Equals("bus3"))
		{
			this.cube=playercar3;
		}
		
		if (selBus.Equals("bus4"))
		{
			this.cube=playercar4;
		}
		if (selBus.Equals("bus5"))
		{
			this.cube=playercar5;
		}
		bgimage=GetComponent<Image> ();						//  to get  image of Background
		joystickImage = transform.GetChild(0).GetComponent<Image>();         	// to get image of Background Child
		// The animator is taken from the first child of whichever bus was chosen, so it must be
		// set after cube.
		anim = this.cube.transform.GetChild (0).GetComponent<Animator> ();
 			
	}
	public virtual void OnDrag(PointerEventData ped) 					// override methods from IDragHandler, IPointerUpHandler, IPointerDownHandler
	{
		Vector2 pos; 											// an Empty 2D Vector

		if(RectTransformUtility.ScreenPointToLocalPointInRectangle(bgimage.rectTransform, ped.position, ped.pressEventCamera, out pos))
		{
			pos.x = (pos.x / bgimage.rectTransform.sizeDelta.x);
			pos.y = (pos.y / bgimage.rectTransform.sizeDelta.y);

			// The x fraction -1..0 and the y fraction 0..1 each map to -1..1. For example, (-0.25,
			// 0.75) gives (0.5, 0, 0.5).
			inputVector = new Vector3(pos.x*2 + 1, 0, pos.y*2 - 1);					// set x,z position
			// Clamps to unit length; (1,0,1) becomes about (0.707,0,0.707).
			inputVector = (inputVector.magnitude > 1.0f) ? inputVector.normalized : inputVector;


			// The knob travels at most a quarter of the background size from centre.
			joystickImage.rectTransform.anchoredPosition = new Vector3(inputVector.x * (bgimage.rectTransform.sizeDelta.x/4),inputVector.z * (bgimage.rectTransform.sizeDelta.y/4));
		
		}
	}
	void Update()
	{
		int move=PlayerPrefs.GetInt("move");
		int gamestart=PlayerPrefs.GetInt ("gamestart");

		// Movement happens only while "move" is 0 and "gamestart" is 1.
		if(move==0)
		{
			if (gamestart==1)
			{
				
			{
				cube.transform.Translate(0, 0, Vertical());
				cube.transform.Rotate(0, Horizontal(), 0);
			}
		}
		}

	}
	

	public virtual void OnPointerDown(PointerEventData ped)
	{
		OnDrag(ped);
	}
	public virtual void OnPointerUp(PointerEventData ped)
	{
		inputVector = Vector3.zero;
		joystickImage.rectTransform.anchoredPosition = Vector3.zero;
	}

	public float Horizontal()
	{
		if (inputVector.x != 0)
		{
						// Joystick x is scaled by 5, so turning reaches up to 5 degrees per frame;
						// the keyboard axis is unscaled.
						return inputVector.x * 5;
		}
		else
			return Input.GetAxis("Horizontal");
	}

	public float Vertical()
	{
		if (inputVector.z != 0)
			return inputVector.z;
		else
			return Input.GetAxis ("Vertical");
	}

	public void IsJump()
	{
		anim.SetBool ("Isjump", true);
		for(int i=0;i<jumpHurdlemain.Length;i++)
		{
			jumpHurdle1[i].enabled=false;
			jumpHurdle2[i].enabled=false;

		}
		StartCoroutine (EndJump ());

	}
	IEnumerator EndJump() 
	{
		
		yield return new WaitForSeconds(1.5f);
		for(int i=0;i<jumpHurdlemain.Length;i++)
		{
			jumpHurdle1[i].enabled=true;
			jumpHurdle2[i].enabled=true;

		}
		anim.SetBool ("Isjump", false);

	}




}
