/*
 * Shows a first-launch screen until the player taps the forward button, then records a PlayerPrefs
 * key so later launches go straight to scene index 1. Awake finds the scene objects by name and
 * hides the alternate grass and small button. Start either loads at once or swaps the images and
 * shows the button. OnGUI watches touches and, on a hit, records and saves the key before loading.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour
{
	private GameObject iLoadingGrass;

	private GameObject iLoadingGrassEU;

	private Ray iRay;

	private RaycastHit iRaycastHit;

	private GameObject iButton_Forward;

	private GameObject iButton_Forward_Big;

	private void Awake()
	{
		this.iLoadingGrass = GameObject.Find("LoadingGrass");
		this.iLoadingGrass.gameObject.GetComponent<Renderer>().enabled = true;
		this.iLoadingGrassEU = GameObject.Find("LoadingGrassEU");
		this.iLoadingGrassEU.gameObject.GetComponent<Renderer>().enabled = false;
		this.iButton_Forward = GameObject.Find("xForward");
		this.iButton_Forward.gameObject.GetComponent<Renderer>().enabled = false;
		// Only this object's GUITexture is used, for hit testing in OnGUI.
		this.iButton_Forward_Big = GameObject.Find("xForwardBig");
	}

	private void Start()
	{
		if (PlayerPrefs.HasKey("iLoadingGrassGDPR"))
		{
			Application.LoadLevel(1);
		}
		else
		{
			// NeverSleep keeps the screen on while the app waits for a tap.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			this.iLoadingGrass.gameObject.GetComponent<Renderer>().enabled = false;
			this.iLoadingGrassEU.gameObject.GetComponent<Renderer>().enabled = true;
			this.iButton_Forward.gameObject.GetComponent<Renderer>().enabled = true;
		}
	}

	private void OnGUI()
	{
		if (Input.touchCount > 0)
		{
			if (Input.touchCount == 1)
			{
				// With one finger, only a touch that has just begun inside the big button counts.
				if (Input.GetTouch(0).phase == TouchPhase.Began && this.iButton_Forward_Big.GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position))
				{
					this.iLoadingGrass.gameObject.GetComponent<Renderer>().enabled = true;
					this.iLoadingGrassEU.gameObject.GetComponent<Renderer>().enabled = false;
					this.iButton_Forward.gameObject.GetComponent<Renderer>().enabled = false;
					PlayerPrefs.SetInt("iLoadingGrassGDPR", 1);
					// Flushes the key to disk before the scene change, so the skip holds even if
					// the app closes right after.
					PlayerPrefs.Save();
					Application.LoadLevel(1);
				}
			}
			else if (Input.touchCount == 2 && Input.GetTouch(1).phase == TouchPhase.Began && this.iButton_Forward_Big.GetComponent<GUITexture>().HitTest(Input.GetTouch(1).position))
			{
				this.iLoadingGrass.gameObject.GetComponent<Renderer>().enabled = true;
				this.iLoadingGrassEU.gameObject.GetComponent<Renderer>().enabled = false;
				this.iButton_Forward.gameObject.GetComponent<Renderer>().enabled = false;
				PlayerPrefs.SetInt("iLoadingGrassGDPR", 1);
				PlayerPrefs.Save();
				Application.LoadLevel(1);
			}
		}
	}

	private void xUpdate()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				this.iRay = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				this.iRaycastHit = default(RaycastHit);
				if (Physics.Raycast(this.iRay, out this.iRaycastHit))
				{
					if (this.iRaycastHit.transform.gameObject == this.iLoadingGrassEU)
					{
						Application.LoadLevel(1);
					}
				}
			}
		}
	}

	private void xFixedUpdate()
	{
		if (PlayerPrefs.HasKey("iLoadingGrassGDPR"))
		{
			Application.LoadLevel(1);
		}
	}
}
