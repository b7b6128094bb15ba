using UnityEngine;

public class playerprefs : MonoBehaviour
{
    public int geneltoplam;

    // Start is called before the first frame update
    void Start()
    {
        geneltoplam = PlayerPrefs.GetInt("GenelToplam");
    }
}
