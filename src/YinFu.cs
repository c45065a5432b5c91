/*
 * Plays a random tune. Start takes one from "_YINBI" and fills 100 note pitches (a) and speeds
 * (b), each from 1 to 8. Update advances a note timer and a separate 1600 ms accompaniment timer.
 * Once cN reaches 5, scene 4 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class YinFu : MonoBehaviour
{
	public AudioSource music1;
	public AudioSource music2;
	public AudioSource music3;
	public AudioSource music4;
	public AudioSource music5;
	public AudioSource music6;
	public AudioSource music7;
	public AudioSource music8;
	public AudioSource musicA;
	public AudioSource musicC;
	public AudioSource musicE;
	public AudioSource musicF;
	public AudioSource musicG;
	public GUIStyle GuanBi;
	public GUIStyle HongXing;
	public int[] a;
	public int[] b;
	public float bTime;
	public float cTime;
	public int c;
	public int cN;
	public static int N;
	public int x;

	void Start()
	{
		PlayerPrefs.SetInt("_YINBI", PlayerPrefs.GetInt("_YINBI", 0) - 1);
		N = 100;
		a = new int[N];
		b = new int[N];
		// A huge starting value makes the first note play on the first frame.
		bTime = 1000000;
		cTime = 0;
		c = 0;
		cN = 1;
		for (int h = 0; h < N; h++)
		{
			a[h] = Random.Range(1, 9);
		}
		for (int i = 0; i < N; i++)
		{
			b[i] = Random.Range(1, 9);
		}
	}

	void Update()
	{
		if(cN >= 5){
            SceneManager.LoadScene(4);
        }

		bTime = bTime + Time.deltaTime * 1000.0f;
		cTime = cTime + Time.deltaTime * 1000.0f;

		// Integer division sets the gap: b=3 gives 666 ms, b=1 gives 2000 ms.
		if (x < N && bTime > (2000 / b[x]))
		{
			bTime = 0;
			switch(a[x])
			{
				case 1:
					music1.Play();
					break;
				case 2:
					music2.Play();
					break;
				case 3:
					music3.Play();
					break;
				case 4:
					music4.Play();
					break;
				case 5:
					music5.Play();
					break;
				case 6:
					music6.Play();
					break;
				case 7:
					music7.Play();
					break;
				case 8:
					music8.Play();
					break;
			}
            x++;
		}
		if(cTime > 1600)
		{
			cTime = 0;
			c++;
			// Steps wrap from 8 back to 1, and each wrap counts one cycle in cN. Step 8 plays
			// nothing.
			if(c > 8)
			{
				c = 1;
				cN++;
			}
			switch(c)
			{
				case 1:
					musicF.Play();
					break;
				case 2:
					musicG.Play();
					break;
				case 3:
					musicE.Play();
					break;
				case 4:
					musicA.Play();
					break;
				case 5:
					musicF.Play();
					break;
				case 6:
					musicG.Play();
					break;
				case 7:
					musicC.Play();
					break;
				case 8:
					break;
			}
		}
	}

    void OnGUI()
    {
        // The close button returns to scene 1.
        if (GUI.Button(new Rect(20, 1680, 200, 200), "", GuanBi))
        {
			SceneManager.LoadScene(1);
        }
        if (GUI.Button(new Rect(390, 1100, 300, 300), "", HongXing))
        {

        }
    }
}
