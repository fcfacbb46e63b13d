using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Exposes Quit as a public entry point that ends the application.
/// </summary>
public class QuitApplication : MonoBehaviour {
    
    public void Quit()
    {
        Application.Quit();
    }
}
