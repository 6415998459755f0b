/*
 * Tracks a kill objective and moves to the next level once it is met. Start and Update write
 * "killed / target" plus a message into textescore. The choixlangue preference picks the message:
 * 2 uses messageanglais, 1 uses message, and any other value leaves the text unchanged. While
 * conditionavant is green and conditionapres is red, Update shows the score and checks for
 * completion. Completion turns conditionapres green, records progress and loads levelsuivant, and
 * OnGUI draws the loading texture once testchargement is 1.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class objectif : UnityEngine.MonoBehaviour
{
	public int nbdesoldatatue;

	public int nbdesoldattue;

	public string message;

	public string messageanglais;

	public TextMesh textescore;

	public GameObject conditionavant;

	public GameObject conditionapres;

	public string levelsuivant;

	public float numeroniveau;

	public Texture texturechargement;

	private int testchargement;

	private float myTextureWidth;

	private float myTextureHeight;

	public objectif()
	{
		nbdesoldatatue = 8;
		levelsuivant = "jeu";
		myTextureWidth = 512f;
		myTextureHeight = 512f;
	}

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("choixlangue") == 2)
		{
			// With the default counts the text reads "0 / 8" followed by messageanglais.
			textescore.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, nbdesoldattue), " / "), nbdesoldatatue), messageanglais);
		}
		else
		{
			if (PlayerPrefs.GetInt("choixlangue") == 1)
			{
				textescore.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, nbdesoldattue), " / "), nbdesoldatatue), message);
			}
		}
		testchargement = 2;
	}

	public virtual void Update()
	{
		if (conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
		{
			textescore.renderer.enabled = true;
			if (PlayerPrefs.GetInt("choixlangue") == 2)
			{
				textescore.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, nbdesoldattue), " / "), nbdesoldatatue), messageanglais);
			}
			else
			{
				if (PlayerPrefs.GetInt("choixlangue") == 1)
				{
					textescore.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, nbdesoldattue), " / "), nbdesoldatatue), message);
				}
			}
			// For integers this equals nbdesoldattue >= nbdesoldatatue, so with a target of 8 the
			// level ends on the eighth kill.
			if (nbdesoldattue > nbdesoldatatue - 1)
			{
				conditionapres.renderer.material.color = Color.green;
				textescore.renderer.enabled = false;
				testchargement = 1;
				PlayerPrefs.SetFloat("niveauencours", numeroniveau);
				// niveauglobal only ever rises, so replaying an earlier level keeps the highest
				// value reached. niveauencours always takes this level's number.
				if (PlayerPrefs.GetFloat("niveauglobal") < numeroniveau)
				{
					PlayerPrefs.SetFloat("niveauglobal", numeroniveau);
				}
				Application.LoadLevel(levelsuivant);
			}
		}
	}

	public virtual void OnGUI()
	{
		if (testchargement == 1)
		{
			// Centres the 512 × 512 texture; on a 1280 × 720 screen it is drawn at (384, 104).
			GUI.DrawTexture(new Rect((Screen.width - myTextureWidth) / 2f, (Screen.height - myTextureHeight) / 2f, myTextureWidth, myTextureHeight), texturechargement);
		}
	}
}
