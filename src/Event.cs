using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds UI button handlers; QuitGame ends the application, Guide does nothing yet.
/// </summary>
public class Event: MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Guide()
    {
       
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
