using UnityEngine;

using UnityEngine.SceneManagement;


public class CambioEscena : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      

    }

    void OnMouseDown()
    {
        // Loads by build index 1, so the order in the build settings matters.
        SceneManager.LoadScene(1); // Escena Elefante

    }
   
}
