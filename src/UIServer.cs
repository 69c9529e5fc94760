using UnityEngine;

// Switches the game's pages: the one named is shown, the others hidden.
public class UIServer : MonoBehaviour
{
	public static UIServer main;
	public GameObject[] pages;

	void Awake ()
	{
		main = this;
	}

	public void ShowPage (string name)
	{
		foreach (GameObject page in pages) {
			page.SetActive (page.name == name);
		}
	}
}
