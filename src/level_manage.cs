/*
 * Hides level objects according to the highest level saved. Start reads "savedlevel" once, and
 * Update deactivates the objects from level2 up to that number on every frame, so each higher
 * level clears one more object.
 */
using UnityEngine;

public class level_manage : MonoBehaviour {
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	/// <summary>
	/// Stays 0 when no level is saved; 0 matches no branch, so every object keeps its scene state.
	/// </summary>
	private int levelreached;
	// Use this for initialization
	void Start () {
		levelreached=PlayerPrefs.GetInt("savedlevel");
	
	}
	
	// Update is called once per frame
	void Update () {
		if(levelreached==1){
			level2.SetActive(false);
		}
		// Each branch lists every object below its own number as well, since only the branch for
		// the exact saved value runs; for example 5 deactivates level2 through level5 and leaves
		// level6 to level10 alone.
		if(levelreached==2){
			level2.SetActive(false);
		}
		if(levelreached==3){
			level2.SetActive(false);
			level3.SetActive(false);
		}if(levelreached==4){
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
		}if(levelreached==5){
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			level5.SetActive(false);
		}if(levelreached==6){
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			level5.SetActive(false);
			level6.SetActive(false);
		}if(levelreached==7){
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			level5.SetActive(false);
			level6.SetActive(false);
			level7.SetActive(false);
		}if(levelreached==8){
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			level5.SetActive(false);
			level6.SetActive(false);
			level7.SetActive(false);
			level8.SetActive(false);
		}if(levelreached==9){
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			level5.SetActive(false);
			level6.SetActive(false);
			level7.SetActive(false);
			level8.SetActive(false);
			level9.SetActive(false);
		}if(levelreached==10 || levelreached==1){
			level2.SetActive(false);
			level3.SetActive(false);
			level4.SetActive(false);
			level5.SetActive(false);
			level6.SetActive(false);
			level7.SetActive(false);
			level8.SetActive(false);
			level9.SetActive(false);
			level10.SetActive(false);
		}
	}
}
