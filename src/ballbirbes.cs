/*
 * Bouncing ball for a level with no colour rule: every floor tag, neutral or coloured, relaunches
 * it 3 forward and 12 up with a sound, the fall trigger shows the failure panel and removes the
 * ball, and the finish shows the success panel and saves deger as GenelToplam if it is strictly
 * greater than kod.geneltoplam.
 */
using UnityEngine;

public class ballbirbes : MonoBehaviour
{
    Rigidbody rb;

    public playerprefs kod;
    public GameObject obje;
    public int deger;

    public GameObject bolumuGecildi;
    public GameObject bolumGecilemedi;

    public AudioClip shootSound;
    private AudioSource source;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        source = GetComponent<AudioSource>();

        // kod is replaced here, so obje must carry a playerprefs component.
        kod = obje.GetComponent<playerprefs>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Dusme"))
        {
            bolumGecilemedi.SetActive(true);
            Destroy(gameObject);
        }

        // Finish leaves bolumGecilemedi in place; it only launches upward, shows bolumuGecildi and
        // plays the sound.
        if (collision.gameObject.CompareTag("Finish"))
        {
            rb.velocity = new Vector3(0, 12, 0);
            bolumuGecildi.SetActive(true);
            source.PlayOneShot(shootSound);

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
            rb.velocity = new Vector3(3, 12, 0);
            source.PlayOneShot(shootSound);

        }
        if (collision.gameObject.CompareTag("SariZemin") || collision.gameObject.CompareTag("YesilZemin") || collision.gameObject.CompareTag("KirmiziZemin") || collision.gameObject.CompareTag("MaviZemin"))
        {
            source.PlayOneShot(shootSound);
            rb.velocity = new Vector3(3, 12, 0);

        }

    }
}
