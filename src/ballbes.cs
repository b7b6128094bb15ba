/*
 * Colour-matching ball for a level that starts with x at 1, so kirmizirenk is the first indicator
 * shown and KirmiziZemin the first safe coloured floor. Update mirrors x into the four indicators,
 * OnCollisionEnter bounces, breaks or finishes by tag and x, and OnCollisionExit redraws x from
 * the floor just left. Leaving SariZemin or KirmiziZemin draws 0 or 1, so the same colour can come
 * back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ballbes : MonoBehaviour
{
    Rigidbody rb;

    public playerprefs kod;
    public GameObject obje;
    public int deger;

    /// <summary>
    /// Starting colour index; 1 maps to kirmizirenk in Update.
    /// </summary>
    int x = 1;
    /// <summary>
    /// Coin flip used only for the MaviZemin and YesilZemin redraws.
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

        // Replaces any inspector value of kod; obje needs a playerprefs component for the Finish
        // comparison.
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
    /// Independent ifs, but distinct tags and exclusive x checks mean one contact hits at most one
    /// branch.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Dusme"))
        {
            bolumGecilemedi.SetActive(true);
            // The ball is only removed at the end of the frame, so the checks below still run.
            Destroy(gameObject);
        }

        if (collision.gameObject.CompareTag("Finish"))
        {
            // Finish bounce goes straight up at 12, then the success panel is shown and the
            // failure panel removed.
            rb.velocity = new Vector3(0, 12, 0);
            bolumuGecildi.SetActive(true);
            Destroy(bolumGecilemedi);
            source.PlayOneShot(shootSound);

            // Saves deger to GenelToplam only when strictly greater; with equal values nothing is
            // written and only a console message is printed.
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
            // Neutral floor bounce, 3 forward and 12 up, independent of x.
            rb.velocity = new Vector3(3, 12, 0);
            source.PlayOneShot(shootSound);

        }
        if (collision.gameObject.CompareTag("SariZemin") && x == 0)
        {
            source.PlayOneShot(shootSound);
            rb.velocity = new Vector3(3, 12, 0);


        }

        // Grouped as (tag and x == 0) pairs because && binds tighter than ||.
        if (collision.gameObject.CompareTag("KirmiziZemin") && x == 0 || collision.gameObject.CompareTag("MaviZemin") && x == 0 || collision.gameObject.CompareTag("YesilZemin") && x == 0)
        {
            // Wrong colour: break prefab at the ball's position, ball removed, failure panel
            // shown.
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
        // Integer Random.Range excludes the max, so this gives 0 or 1 with equal chance, which can
        // be 0 again after SariZemin.
        if (collision.gameObject.CompareTag("SariZemin"))
        {
            x = UnityEngine.Random.Range(0, 2);
        }
        // Also 0 or 1, so KirmiziZemin can be followed by x 1 again.
        if (collision.gameObject.CompareTag("KirmiziZemin"))
        {
            x = UnityEngine.Random.Range(0, 2);
        }
        if (collision.gameObject.CompareTag("MaviZemin"))
        {
            // Coin flip: 0 or 1 (a quarter each) when y is 0, otherwise always 3.
            y = UnityEngine.Random.Range(0, 2);
            if (y == 0)
            {
                x = UnityEngine.Random.Range(0, 2);
            }
            else
            {
                x = UnityEngine.Random.Range(3, 4);

            }
        }
        if (collision.gameObject.CompareTag("YesilZemin"))
        {
            // Both branches give 0, 1 or 2, so y changes nothing here.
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
