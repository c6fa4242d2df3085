/*
 * Fetches promotional data over HTTP and shows it on two buttons. rndCheck downloads a count,
 * picks a random index below it and then starts Check. Check downloads records separated by '^'
 * with fields separated by '|'. For the record whose first field equals the index, it stores the
 * title, link and icon URL and starts LoadImage. LoadImage turns the downloaded texture into a
 * sprite for both buttons, several failure branches deactivate both buttons, and onClickLink opens
 * the stored link.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class readTxtURL : MonoBehaviour {
    
    public int rndNumber;
    public int rnd;
    public string iconURL;
    public string linkURL;
    public string appTitle;
    public GameObject btnObject;
    public GameObject btnObject1;
    public GameObject iconTex;

    public void Start()
    {
        StartCoroutine(rndCheck());

    }

    public void Awake()
    {
        
    }

    public void onClickLink()
    {
        Application.OpenURL(linkURL);
    }

    IEnumerator LoadImage (string iconURL)
    {
        WWW iconW = new WWW (iconURL);
        yield return iconW;
        if (iconW.isDone)
        {
            Sprite iconSprite = Sprite.Create(iconW.texture, new Rect(0, 0, iconW.texture.width, iconW.texture.height), new Vector2(50,50));
            btnObject.GetComponent<Image>().sprite = iconSprite;
            btnObject1.GetComponent<Image>().sprite = iconSprite;
        }
        else
        {
            btnObject.SetActive(false);
            btnObject1.SetActive(false);
        }
    }

    IEnumerator rndCheck()
    {
        
        WWW r = new WWW("http://www.promo-host.example/links.txt");
        yield return r;

        if (r.isDone && r.bytesDownloaded > 0)
        {
            rnd = int.Parse(r.text);
            // Random.Range with int arguments excludes the upper bound, so a count of 5 gives an
            // index from 0 to 4.
            rndNumber = Random.Range(0, rnd);
            
        }
        else
        {
            btnObject.SetActive(false);
            btnObject1.SetActive(false);
        }
        // Check starts even when the count download failed, and rndNumber then keeps its earlier
        // value.
        StartCoroutine(Check());

    }

    IEnumerator Check()
    {

        WWW w = new WWW("http://www.promo-host.example/titles.txt");
        yield return w;
        if (w.isDone)
        {
            if (w.error != null)
            {
                Debug.Log("Error .. " + w.error);
                btnObject.SetActive(false);
                btnObject1.SetActive(false);
            }
            else
            {
                // A record such as 3|Name|a|b yields id 3, title Name, link a and icon URL b.
                string[] linesInFile = w.text.Split('^');
                foreach (string line in linesInFile)
                {
                    string[] sectionInLine = line.Split('|');
                    if (rndNumber == int.Parse(sectionInLine[0].Trim()))
                    {
                        appTitle = sectionInLine[1].Trim();
                        linkURL = sectionInLine[2].Trim();
                        iconURL = sectionInLine[3].Trim();
                        
                        StartCoroutine(LoadImage(iconURL));
                    }
                }
            }
        }
        else
        {
            btnObject.SetActive(false);
            btnObject1.SetActive(false);
        }

    }
}
