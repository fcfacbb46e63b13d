using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Exposes Quit as a public entry point; calling it changes no state.
/// </summary>
public class QuitApplication : MonoBehaviour {
    
    public QuitApplication()
    {
    }
    
    public void Quit()
    {
    }
}
