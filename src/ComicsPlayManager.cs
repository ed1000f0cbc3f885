/*
 * Plays a two-page comic as a coroutine. Panels are switched on one by one with fixed waits, the
 * first field is hidden when the second opens, and the completion callback runs last. playComics
 * must be run through StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ComicsPlayManager : MonoBehaviour 
{
    public GameObject firstField;
    public GameObject firstFieldComics1;
    public GameObject firstFieldComics2;
    public GameObject firstFieldComics3;
    public GameObject firstFieldComics4;
    public GameObject firstFieldComics5;
    public GameObject firstFieldComics6;

    public GameObject secondField;
    public GameObject secondFieldComics1;
    public GameObject secondFieldComics2;
    public GameObject secondFieldComics3;
    public GameObject secondFieldComics4;
    public GameObject secondFieldComics5;

	// Use this for initialization
	void Start () {
		
	}

    /// <summary>
    /// The waits add up to 1.2+1.7+0.2+1.4+0.9+3 = 8.4 s on the first field, then 1+1.7+1.7+3 = 7.4
    /// s on the second. That is 15.8 s of scaled time before complete is called. Panels are only
    /// switched on; the first page is hidden as a whole.
    /// </summary>
    public IEnumerator playComics(System.Action complete)
    {
        firstField.SetActive(true);
        firstFieldComics1.SetActive(true);
        yield return new WaitForSeconds(1.2f);

        firstFieldComics2.SetActive(true);
        yield return new WaitForSeconds(1.7f);

        // Panel 6 appears 0.2 s after panel 2, before panels 3 to 5.
        firstFieldComics6.SetActive(true);
        yield return new WaitForSeconds(0.2f);

        firstFieldComics3.SetActive(true);
        yield return new WaitForSeconds(1.4f);

        firstFieldComics4.SetActive(true);
        yield return new WaitForSeconds(0.9f);

        firstFieldComics5.SetActive(true);
        yield return new WaitForSeconds(3f);

        firstField.SetActive(false);
        secondField.SetActive(true);
        secondFieldComics1.SetActive(true);
        yield return new WaitForSeconds(1f);

        secondFieldComics2.SetActive(true);
        yield return new WaitForSeconds(1.7f);

        secondFieldComics3.SetActive(true);
        yield return new WaitForSeconds(1.7f);

        secondFieldComics4.SetActive(true);
        secondFieldComics5.SetActive(true);
        yield return new WaitForSeconds(3f);

        if (complete != null)
        {
            complete();
        }
    }

	// Update is called once per frame
	void Update () {
	    
	}
}
