/*
 * Button handler that loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClickGuanBi : MonoBehaviour
{
	public void Click()
	{
		SceneManager.LoadScene(1);
	}
}
