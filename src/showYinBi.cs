/*
 * Rewrites the Canvas/TextYinBi label with the stored "_YINBI" count every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class showYinBi : MonoBehaviour
{
	void Start()
	{
		
	}

	void Update()
	{
		GameObject.Find("Canvas/TextYinBi").GetComponent<Text>().text = System.Convert.ToString(PlayerPrefs.GetInt("_YINBI", 0));
	}
}
