using UnityEngine;

public class erisim: MonoBehaviour {
    public GameObject kooo;

	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
		
    }
    /// <summary>
    /// Turns kooo on when this object touches a collider tagged "Finish"; nothing here turns it
    /// off.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Finish"))
        { 
            kooo.SetActive(true);
        }
    }
}
