using UnityEngine;

//Ce script permet de chager le prochain niveau et d'afficher une image de chargement du niveau en attendant de le charger;
//il permet aussi de garder en mémoire le numero du niveau en cours, ainsi que le niveau le plus haut où le joueur est rendu dans le jeu.


public class LoadingScreen : MonoBehaviour {


//Niveau suivant à charger au clic
public string levelsuivant = "jeu";

//Image display on loading
private float myTextureWidth = 512;
private float myTextureHeight = 512;

	public Texture texturechargement;

	public float numeroniveau;
	
	private int testchargement;

	// Use this for initialization
	void Start () {
	testchargement=2;
	}
	
	/// <summary>
	/// Saves the level number, shows the loading image and loads levelsuivant.
	/// </summary>
	void OnMouseUp()
	{
	// Tells OnGUI to start drawing the loading image.
	testchargement=1;
	
	//save du niveau joué + du niveau du niveau le plus avancé en cours du jeu
	
	PlayerPrefs.SetFloat("niveauencours",numeroniveau);
	
	// niveauglobal only goes up, so replaying an earlier level keeps the furthest level reached.
	if(PlayerPrefs.GetFloat("niveauglobal")<numeroniveau)
	{
		PlayerPrefs.SetFloat("niveauglobal", numeroniveau);
	}
	
	Application.LoadLevel (levelsuivant);
	}
	
	void OnGUI (){
	
	if (testchargement==1)
	{
 	// Centres a 512 by 512 image, e.g. on a 1024 by 768 screen it is drawn at 256, 128.
 	GUI.DrawTexture(new Rect((Screen.width - myTextureWidth) / 2, (Screen.height - myTextureHeight) / 2, myTextureWidth, myTextureHeight), texturechargement);
 	}
 
}

}
