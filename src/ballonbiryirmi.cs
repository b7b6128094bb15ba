/*
 * Colour-matching ball for a level that starts with x at 2, so mavirenk is the first indicator
 * shown and MaviZemin the first safe coloured floor. Update mirrors x into four indicators;
 * OnCollisionEnter bounces the ball on the neutral or matching floor, breaks it on a mismatched
 * floor, ends on the fall trigger and saves the score on finish; OnCollisionExit redraws x from
 * the floor just left. Every redraw here picks from 0, 1 or 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ballonbiryirmi : MonoBehaviour
{
    Rigidbody rb;

    public playerprefs kod;
    public GameObject obje;
    public int deger;


    /// <summary>
    /// Starting colour index; 2 maps to mavirenk in Update.
    /// </summary>
    int x = 2;
    /// <summary>
    /// Coin flip drawn in OnCollisionExit.
    /// </summary>
    int y;
    public GameObject sarirenk;
    public GameObject kirmizirenk;
    public GameObject mavirenk;
    public GameObject yesilrenk;

    public GameObject sarirenkolum;
    public GameObject kirmizirenkolum;
    public GameObject mavirenkolum;
    public GameObject yesilrenkolum;

    public GameObject bolumuGecildi;
    public GameObject bolumGecilemedi;

    public AudioClip shootSound;
    private AudioSource source;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        source = GetComponent<AudioSource>();

        // Overwrites kod from obje; obje needs a playerprefs component for the Finish check.
        kod = obje.GetComponent<playerprefs>();
    }

    // Update is called once per frame
    void Update()
    {
        // Exactly one indicator is active per frame for x in 0..3.
        if (x == 0)
        {
            sarirenk.SetActive(true);
            kirmizirenk.SetActive(false);
            mavirenk.SetActive(false);
            yesilrenk.SetActive(false);

        }
        if (x == 1)
        {
            sarirenk.SetActive(false);
            kirmizirenk.SetActive(true);
            mavirenk.SetActive(false);
            yesilrenk.SetActive(false);

        }
        if (x == 2)
        {
            sarirenk.SetActive(false);
            kirmizirenk.SetActive(false);
            mavirenk.SetActive(true);
            yesilrenk.SetActive(false);

        }
        if (x == 3)
        {
            sarirenk.SetActive(false);
            kirmizirenk.SetActive(false);
            mavirenk.SetActive(false);
            yesilrenk.SetActive(true);

        }
    }

    /// <summary>
    /// Independent ifs, but with distinct tags and exclusive x checks a contact matches at most one
    /// branch.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Dusme"))
        {
            bolumGecilemedi.SetActive(true);
            // The ball stays alive until the end of the frame, so the checks below still execute
            // for this contact.
            Destroy(gameObject);
        }

        if (collision.gameObject.CompareTag("Finish"))
        {
            // Finish launches straight up at 12 with no forward component and removes the failure
            // panel.
            rb.velocity = new Vector3(0, 12, 0);
            bolumuGecildi.SetActive(true);
            Destroy(bolumGecilemedi);
            source.PlayOneShot(shootSound);

            // Only a strictly larger deger replaces GenelToplam: 7 over a stored 5 saves 7, while
            // 5 over 5 only prints.
            if (deger > kod.geneltoplam)
            {
                PlayerPrefs.SetInt("GenelToplam", deger);
            }
            else
            {
                print("dwaadwdwa");
            }
        }

        if (collision.gameObject.CompareTag("Zemin"))
        {
            // Neutral floor relaunch, 3 forward and 12 up, whatever x is.
            rb.velocity = new Vector3(3, 12, 0);
            source.PlayOneShot(shootSound);

        }
        if (collision.gameObject.CompareTag("SariZemin") && x == 0)
        {
            source.PlayOneShot(shootSound);
            rb.velocity = new Vector3(3, 12, 0);


        }

        // && binds tighter than ||, so each tag is paired with x == 0.
        if (collision.gameObject.CompareTag("KirmiziZemin") && x == 0 || collision.gameObject.CompareTag("MaviZemin") && x == 0 || collision.gameObject.CompareTag("YesilZemin") && x == 0)
        {
            // Mismatch: break prefab at the ball's position, ball removed, failure panel shown.
            Instantiate(sarirenkolum, transform.position, transform.rotation);
            Destroy(gameObject);
            bolumGecilemedi.SetActive(true);
            source.PlayOneShot(shootSound);

        }

        if (collision.gameObject.CompareTag("KirmiziZemin") && x == 1)
        {
            rb.velocity = new Vector3(3, 12, 0);
            source.PlayOneShot(shootSound);

        }

        if (collision.gameObject.CompareTag("SariZemin") && x == 1 || collision.gameObject.CompareTag("MaviZemin") && x == 1 || collision.gameObject.CompareTag("YesilZemin") && x == 1)
        {
            Instantiate(kirmizirenkolum, transform.position, transform.rotation);
            Destroy(gameObject);
            bolumGecilemedi.SetActive(true);
            source.PlayOneShot(shootSound);

        }

        if (collision.gameObject.CompareTag("MaviZemin") && x == 2)
        {
            rb.velocity = new Vector3(3, 12, 0);
            source.PlayOneShot(shootSound);

        }

        if (collision.gameObject.CompareTag("SariZemin") && x == 2 || collision.gameObject.CompareTag("KirmiziZemin") && x == 2 || collision.gameObject.CompareTag("YesilZemin") && x == 2)
        {
            Instantiate(mavirenkolum, transform.position, transform.rotation);
            Destroy(gameObject);
            bolumGecilemedi.SetActive(true);
            source.PlayOneShot(shootSound);

        }

        if (collision.gameObject.CompareTag("YesilZemin") && x == 3)
        {
            rb.velocity = new Vector3(3, 12, 0);
            source.PlayOneShot(shootSound);

        }

        if (collision.gameObject.CompareTag("SariZemin") && x == 3 || collision.gameObject.CompareTag("KirmiziZemin") && x == 3 || collision.gameObject.CompareTag("MaviZemin") && x == 3)
        {
            Instantiate(yesilrenkolum, transform.position, transform.rotation);
            Destroy(gameObject);
            bolumGecilemedi.SetActive(true);
            source.PlayOneShot(shootSound);

        }



    }
    void OnCollisionExit(Collision collision)
    {
        // Integer Random.Range excludes the max, so Range(1, 3) gives 1 or 2 in both branches.
        if (collision.gameObject.CompareTag("SariZemin"))
        {
            y = UnityEngine.Random.Range(0, 2);
            if (y == 0)
            {
                x = UnityEngine.Random.Range(1, 3);
            }
            else
            {
                x = UnityEngine.Random.Range(1, 3);

            }
        }
        // 0 half the time (Range(0, 1) is always 0), otherwise always 2 from Range(2, 3).
        if (collision.gameObject.CompareTag("KirmiziZemin"))
        {
            y = UnityEngine.Random.Range(0, 2);
            if (y == 0)
            {
                x = UnityEngine.Random.Range(0, 1);
            }
            else
            {
                x = UnityEngine.Random.Range(2, 3);

            }
        }
        // 0 or 1 from either branch, never 2.
        if (collision.gameObject.CompareTag("MaviZemin"))
        {
            y = UnityEngine.Random.Range(0, 2);
            if (y == 0)
            {
                x = UnityEngine.Random.Range(0, 2);
            }
            else
            {
                x = UnityEngine.Random.Range(0, 2);

            }
        }
        // 0, 1 or 2 from either branch.
        if (collision.gameObject.CompareTag("YesilZemin"))
        {
            y = UnityEngine.Random.Range(0, 2);
            if (y == 0)
            {
                x = UnityEngine.Random.Range(0, 3);
            }
            else
            {
                x = UnityEngine.Random.Range(0, 3);

            }
        }

    }

}
