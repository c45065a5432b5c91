/*
 * On click, loads scene 2 only while the stored "_YINBI" count is above zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClickPlay : MonoBehaviour
{
	public int a = 1;

	public void Click()
	{
		if (PlayerPrefs.GetInt("_YINBI", 0) > 0)
		{
			SceneManager.LoadScene(2);
		}
	}
}
