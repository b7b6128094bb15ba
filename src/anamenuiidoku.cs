/*
 * Button handlers that load the menu or credits scene by name, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class anamenuiidoku : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }
    void Update()
    {
    }
        public void basla()
        {
        Application.LoadLevel("menu");
        }
       public void exit()
        {
        // Quit has no effect when running inside the Unity editor.
        Application.Quit();
        }

        public void credits()
        {
        Application.LoadLevel("credits");
        }
    }
