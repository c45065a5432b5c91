/*
 * Component whose Start and Update are empty, so it adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextADS : MonoBehaviour
{
	void Start()
	{
		
	}

	void Update()
	{
		
	}
}
