/*
 * Button handler that loads the scene at build index 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClickHuoQU : MonoBehaviour
{
	public void Click()
	{
		SceneManager.LoadScene(3);
	}
}
