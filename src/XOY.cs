/*
 * Seeds "_YINBI" with 3 when the key is absent, then loads scene 1 after 1.5 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class XOY : MonoBehaviour
{
	public float time;

	void Start()
	{
		time = 0;
		if (PlayerPrefs.HasKey("_YINBI"))
		{

		}
		else
		{
			PlayerPrefs.SetInt("_YINBI", 3);
		}
	}

	void Update()
	{
		time = time + Time.deltaTime * 1000.0f;
		if (time > 1500f)
		{
			SceneManager.LoadScene(1);
		}
	}
}
