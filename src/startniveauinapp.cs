/*
 * On scene start, if jeucomplet equals 1, this skips straight ahead. It records numeroniveau as
 * the current level, raises the stored highest level if needed, flags the loading texture for
 * OnGUI and loads levelsuivant.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class startniveauinapp : MonoBehaviour {
	public Texture texturechargement;
	
	public float numeroniveau;
	
	public string levelsuivant;
	
	private int testchargement;
	
	private float myTextureWidth;
	
	private float myTextureHeight;
	
	public virtual new void Start() {
		if (PlayerPrefs.GetInt("jeucomplet") == 1) {
			testchargement = 1;
			PlayerPrefs.SetFloat("niveauencours", numeroniveau);
			// The negated check raises niveauglobal only when it is below numeroniveau, and an
			// unset key reads 0.
			if (!(PlayerPrefs.GetFloat("niveauglobal") >= numeroniveau)) PlayerPrefs.SetFloat("niveauglobal", numeroniveau);
			Application.LoadLevel(levelsuivant);
		}
	}
	
	public virtual new void OnGUI() {
		// The texture is centred using the 512 width and height fields, so on an 800 by 600 screen
		// it is drawn at 144, 44.
		if (testchargement == 1) GUI.DrawTexture(new Rect((Screen.width - myTextureWidth) / 2, (Screen.height - myTextureHeight) / 2, 512f, 512f), texturechargement);
	}
	
	public virtual new void Update() {
	}
	
	public virtual new void Main() {
	}
	
	public startniveauinapp() {
		levelsuivant = "jeu";
		myTextureWidth = 512;
		myTextureHeight = 512;
	}
	
}
