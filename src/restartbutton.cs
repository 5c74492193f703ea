using UnityEngine;
using UnityEngine.SceneManagement;


public class restartbutton : MonoBehaviour 
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space)){
            // Reloads the current scene by name, resetting its state.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
