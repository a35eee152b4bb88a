/*
 * Shows one of two bikes chosen by the saved "Index" preference; Next and Previous only rewrite
 * it, and Update applies it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BikeSelection : MonoBehaviour 
{
	public GameObject bike1;
	public GameObject bike2; 
	/// <summary>
	/// Read once in Start; Next and Previous don't update it.
	/// </summary>
	public int index; 

	void Start ()
	{
		Time.timeScale=1;
		GSSdk.Instance.ShowSequence(1);
		index=PlayerPrefs.GetInt("Index");
	}
	
	void Update ()
	{
		// Values other than 0 or 1 leave both bikes unchanged.
		if (PlayerPrefs.GetInt("Index")==0)
			{
				bike1.SetActive(true);
				bike2.SetActive(false);
			}
		else if(PlayerPrefs.GetInt("Index")==1)
			{
				bike1.SetActive(false);
				bike2.SetActive(true);
			}
	}

	public void Next()
	{
		if(PlayerPrefs.GetInt("Index")==0)
			{
				PlayerPrefs.SetInt("Index",1);
			}
		else if(PlayerPrefs.GetInt("Index")==1)
			{
				PlayerPrefs.SetInt("Index",0);
			}
	}

	public void Previous()
	{
		// Same as Next: with two bikes, both directions swap 0 and 1.
		if(PlayerPrefs.GetInt("Index")==0)
			{
				PlayerPrefs.SetInt("Index",1);
			}
		else if(PlayerPrefs.GetInt("Index")==1)
			{
				PlayerPrefs.SetInt("Index",0);
			}
	}
	
	public void Back()
	{
		Application.LoadLevel("MainMenu");
	}

	public void Play()
	{
		Application.LoadLevel("GamePlay");
	}
}
