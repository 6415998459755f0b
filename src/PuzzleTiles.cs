using UnityEngine;

public class PuzzleTiles : MonoBehaviour {
	public GameObject tile1;
	public GameObject tile2;
	public GameObject tile3;
	public GameObject tile4;
	public GameObject tile5;
	public GameObject tile6;
	public GameObject tile7;
	public GameObject tile8;
	public GameObject tile9;
	public GameObject tile10;
	public GameObject tile11;
	public GameObject tile12;
	public GameObject tile13;
	public GameObject tile14;
	public GameObject tile15;
	public GameObject tile16;
	public GameObject tile17;
	public GameObject tile18;
	public GameObject tile19;
	public GameObject tile20;
	
	
	public GameObject pos1;
	public GameObject pos2;
	public GameObject pos3;
	public GameObject pos4;
	public GameObject pos5;
	public GameObject pos6;
	public GameObject pos7;
	public GameObject pos8;
	public GameObject pos9;
	public GameObject pos10;
	public GameObject pos11;
	public GameObject pos12;
	public GameObject pos13;
	public GameObject pos14;
	public GameObject pos15;
	public GameObject pos16;
	public GameObject pos17;
	public GameObject pos18;
	public GameObject pos19;
	public GameObject pos20;
	
	public GameObject fondtransparent;
	public GameObject image;
	public GameObject bulle;
	public TextMesh texte;
	public GameObject flechesuivant;
	public string message;
	
	public GameObject test;
	
	//met le son de l'objet a ramasse
	public AudioClip audio1;
	public string messageanglais;

	/// <summary>
	/// Green arms the completion check, so the panel can open once tiles are placed.
	/// </summary>
	public void Start(){
		test.renderer.material.color=Color.green;
	}
	
//si tous les tiles sont dans leurs positions alors le cadre est affiche
	public void Update () {
		// Exact Vector3 equality: each tile has to be snapped onto its slot's position, and nearly
		// there does not count. The check runs every frame, so it stays cheap only while an early
		// tile fails.
		if(tile1.transform.position==pos1.transform.position && tile2.transform.position==pos2.transform.position && tile3.transform.position==pos3.transform.position && tile4.transform.position==pos4.transform.position && tile5.transform.position==pos5.transform.position && tile6.transform.position==pos6.transform.position && tile7.transform.position==pos7.transform.position && tile8.transform.position==pos8.transform.position && tile9.transform.position==pos9.transform.position && tile10.transform.position==pos10.transform.position && tile11.transform.position==pos11.transform.position && tile12.transform.position==pos12.transform.position && tile13.transform.position==pos13.transform.position && tile14.transform.position==pos14.transform.position && tile15.transform.position==pos15.transform.position && tile16.transform.position==pos16.transform.position && tile17.transform.position==pos17.transform.position && tile18.transform.position==pos18.transform.position && tile19.transform.position==pos19.transform.position && tile20.transform.position==pos20.transform.position && test.renderer.material.color==Color.green){
			//active la capacite de cliquer
			fondtransparent.collider.enabled=true;
			//laisse l'image du fond transparent visible
			fondtransparent.renderer.enabled=true;
			//active le collider de la fleche suivant
			flechesuivant.collider.enabled=true;
			//fait jouer le son associe
			audio.PlayOneShot(audio1);
			//fait apparaitre l'image de photo ou texte
			image.renderer.enabled=true;
			//fait apparaitre la fleche suivant sur le cadre blanc
			flechesuivant.renderer.enabled=true;
			//fait apparaitre le gameobject physique du textemesh de l'explication dans le cote du labo
			texte.renderer.enabled=true;
			
			//1 est le francais
			//2 est l'anglais

			if(PlayerPrefs.GetInt("choixlangue")==2){
				texte.text=messageanglais;
			}
			else if(PlayerPrefs.GetInt("choixlangue")==1){
				//fait apparaitre le message indique dans le textmesh de la documentation
				texte.text=message;
				
			}

			//rende initialement visible l'image de la bulle
			bulle.renderer.enabled=true;
			//le rouge permet au maximum d'un scroll d'activer le code
			test.renderer.material.color=Color.red;
		}
	}
}
