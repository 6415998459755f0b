/*
 * Draws a text field on each GUI pass. Once its content matches a fixed word in lower or upper
 * case, it clears the field and hides it. It then shows a bubble with text in the chosen language
 * and fades in a winning image that becomes clickable.
 */
using UnityEngine;
using System.Collections;

public class password : MonoBehaviour 
{
	public string rp = "";
	float t;
	public GameObject imagegagne;
	public GameObject bulle;
	public TextMesh texte;
	public string message;
	public string messageanglais;
	public float pause = 0.05f;
	public float alpha = 1.0f;
	
	public void OnGUI()
	{
		GUI.skin.textField.fontSize=40;
		Color couleur = GUI.color;
		couleur.a=alpha;
		GUI.color=couleur;
		// The field holds at most 25 characters, and its result goes back into rp for Update to
		// test.
		rp = GUI.TextField(new Rect(200,130,300,50),rp,25);
	}
	
	public void Update()
	{
		if (rp=="rossignol" | rp=="ROSSIGNOL")
		{
			// Clearing rp keeps this branch from running again on the next frame.
			rp="";
			// OnGUI copies alpha into GUI.color, so 0 makes the field invisible.
			alpha=0;
			
			imagegagne.renderer.enabled=true;
			Color couleur = imagegagne.renderer.material.color;
			couleur.a=0;
			imagegagne.renderer.material.color=couleur;
			
			texte.renderer.enabled=true;
			texte.text=message;
					
			if (PlayerPrefs.GetInt("choixlangue")==2)
			texte.text=messageanglais;
			else if (PlayerPrefs.GetInt("choixlangue")==1)
			texte.text=message;
					
			bulle.renderer.enabled=true;
			
			imagegagne.collider.enabled=true;
			StartCoroutine(FadeIn(imagegagne));
		}
	}
	
	public IEnumerator FadeIn(GameObject objetfadein){
	float duration = 1.0f;
	t = 0;
	while(t < 2){
	Color couleur = objetfadein.renderer.material.color;
	// At t=0.25 alpha is 0.25, and it is full after one second.
	couleur.a = Mathf.Lerp(0,1, t/duration);
	objetfadein.renderer.material.color = couleur;
	yield return null;
	t += Time.deltaTime;}
	}
	
	public IEnumerator TypeLetters(){
		int i = 0;
		char[] chars = message.ToCharArray();
        int nbchars = chars.Length;
        while(i < nbchars){
            texte.text += chars[i];
            yield return new WaitForSeconds(pause);
            i += 1;}
	}
}
