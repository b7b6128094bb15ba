/*
 * Colour-matching ball with lower bounce speeds: floor bounces launch 2 forward and 7 up, and the
 * finish launches 8 straight up. x, starting at 0, selects which of four indicators Update shows;
 * OnCollisionEnter compares the floor tag with x to bounce, break the ball or finish, and
 * OnCollisionExit redraws x so it never repeats the index of the floor just left. Start has to run
 * before collisions, since it fills rb, source and kod.
 */
using UnityEngine;

public class ballkirk : MonoBehaviour
{
    Rigidbody rb;
    /// <summary>
    /// Colour index 0..3, default 0, so sarirenk shows first and SariZemin is the only safe
    /// coloured floor before the first redraw.
    /// </summary>
    int x;
    /// <summary>
    /// Coin flip drawn only in OnCollisionExit.
    /// </summary>
    int y;

    public GameObject sarirenk;
    public GameObject kirmizirenk;
    public GameObject mavirenk;
    public GameObject yesilrenk;

    /// <summary>
    /// Break-effect prefabs, one per colour index, spawned where a mismatched ball lands.
    /// </summary>
    public GameObject sarirenkolum;
    public GameObject kirmizirenkolum;
    public GameObject mavirenkolum;
    public GameObject yesilrenkolum;

    public GameObject bolumuGecildi;
    public GameObject bolumGecilemedi;

    public AudioClip shootSound;
    private AudioSource source;

    public playerprefs kod;
    public GameObject obje;
    public int deger;



    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        source = GetComponent<AudioSource>();

        // obje must hold a playerprefs component; this overwrites any kod set in the inspector.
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
    /// Tags are distinct and x checks exclusive, so one contact triggers at most one branch even
    /// without else.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Dusme"))
        {
            bolumGecilemedi.SetActive(true);
            // Destroy is deferred to the end of the frame, so later checks in this call still run.
            Destroy(gameObject);
        }

        if (collision.gameObject.CompareTag("Finish"))
        {
            // Finish: vertical launch of 8, success panel shown, failure panel destroyed.
            rb.velocity = new Vector3(0, 8, 0);
            bolumuGecildi.SetActive(true);
            Destroy(bolumGecilemedi);
            source.PlayOneShot(shootSound);

            // Strictly-greater check; deger 4 over a stored 4 writes nothing and only prints.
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
            // Neutral floor: relaunch 2 forward and 7 up regardless of x.
            rb.velocity = new Vector3(2, 7, 0);
            source.PlayOneShot(shootSound);

        }
        if (collision.gameObject.CompareTag("SariZemin") && x == 0)
        {
            source.PlayOneShot(shootSound);
            rb.velocity = new Vector3(2, 7, 0);


        }

        // Parsed as (tag and x == 0) or ... because && binds tighter than ||.
        if (collision.gameObject.CompareTag("KirmiziZemin") && x == 0 || collision.gameObject.CompareTag("MaviZemin") && x == 0 || collision.gameObject.CompareTag("YesilZemin") && x == 0)
        {
            // Mismatch: break prefab at the ball's position, then ball removed and failure panel
            // shown.
            Instantiate(sarirenkolum, transform.position, transform.rotation);
            Destroy(gameObject);
            bolumGecilemedi.SetActive(true);
            source.PlayOneShot(shootSound);

        }

        if (collision.gameObject.CompareTag("KirmiziZemin") && x == 1)
        {
            rb.velocity = new Vector3(2, 7, 0);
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
            rb.velocity = new Vector3(2, 7, 0);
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
            rb.velocity = new Vector3(2, 7, 0);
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
        // Integer Random.Range excludes the max: Range(1, 4) gives 1, 2 or 3, never 0, and y picks
        // between identical ranges here.
        if (collision.gameObject.CompareTag("SariZemin"))
        {
            y = UnityEngine.Random.Range(0, 2);
            if (y == 0)
            {
                x = UnityEngine.Random.Range(1, 4);
            }
            else
            {
                x = UnityEngine.Random.Range(1, 4);

            }
        }
        // Half the time 0 (Range(0, 1) is always 0), otherwise 2 or 3, so x never stays 1.
        if (collision.gameObject.CompareTag("KirmiziZemin"))
        {
            y = UnityEngine.Random.Range(0, 2);
            if (y == 0)
            {
                x = UnityEngine.Random.Range(0, 1);
            }
            else
            {
                x = UnityEngine.Random.Range(2, 4);

            }
        }
        // 0 or 1 when y is 0, otherwise 3 from Range(3, 4), so never 2.
        if (collision.gameObject.CompareTag("MaviZemin"))
        {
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
        // 0, 1 or 2 from either branch, never 3.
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
