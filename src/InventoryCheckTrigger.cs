/*
 * On click, checks that the inventory slot holds the expected item and the test box shows its
 * filled texture, then advances the scene. It reveals the next arrow with its collider, a second
 * image and a speech bubble, sets the progress marker green, and changes the character's pose
 * texture. It then sets the test box to its empty texture, so a second click no longer passes the
 * check.
 */
using UnityEngine;

[System.Serializable]
public class InventoryCheckTrigger : MonoBehaviour
{
	public GameObject persopostureachanger;
	public Texture texturenouvelleposition;
	public GameObject image2;
	public GameObject bulleperso;
	public TextMesh textebulle;
	public GameObject fondflechesuivant;
	public GameObject emplacementinventaire;
	public Texture objetdansinventaire;
	public GameObject casetestinventaire;
	public Texture dedanscasetestinventaire;
	public Texture pasdedanscasetestinventaire;
	public GameObject testpassage;
	public string message;
	public string messageanglais;
	public InventoryCheckTrigger()
	{
	}

	public void OnMouseDown()
	{
		if (this.emplacementinventaire.renderer.material.mainTexture == this.objetdansinventaire && this.casetestinventaire.renderer.material.mainTexture == this.dedanscasetestinventaire)
		{
			this.fondflechesuivant.collider.enabled = true;
			this.fondflechesuivant.renderer.enabled = true;
			this.image2.renderer.enabled = true;
			this.testpassage.renderer.material.color = Color.green;
			this.textebulle.renderer.enabled = true;
			this.bulleperso.renderer.enabled = true;
			// The bubble text follows choixlangue: 2 gives the English message, 1 the default one,
			// and any other value leaves the text unchanged.
			if (PlayerPrefs.GetInt("choixlangue") == 2)
			{
				this.textebulle.text = this.messageanglais;
			}
			else if (PlayerPrefs.GetInt("choixlangue") == 1)
			{
				this.textebulle.text = this.message;
			}
			this.persopostureachanger.renderer.material.mainTexture = this.texturenouvelleposition;
			this.casetestinventaire.renderer.material.mainTexture = this.pasdedanscasetestinventaire;
		}
	}

	public void Main()
	{
	}
}
