/*
 * Each frame, once the saved language choice is 1 or 2, sets the loading flag and loads the next
 * scene. OnGUI then draws the loading texture centred on screen.
 */
using UnityEngine;

public class debutjeulangue : MonoBehaviour {

public string levelsuivant="menu";
private float myTextureWidth=512;
private float myTextureHeight=512;
public Texture texturechargement;
private int testchargement;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("choixlangue")==2){
		testchargement=1;
		Application.LoadLevel(levelsuivant);
		}
		else if(PlayerPrefs.GetInt("choixlangue")==1){
		testchargement=1;
		Application.LoadLevel(levelsuivant);
		}
	}

	void OnGUI(){
		if(testchargement==1){
			// With 512-pixel sides on a 1024x768 screen, the texture starts at (256, 128).
			GUI.DrawTexture(new Rect((Screen.width - myTextureWidth)/2,
				(Screen.height - myTextureHeight)/2,
				myTextureWidth,myTextureHeight), texturechargement);}
		
	}
} // fin
