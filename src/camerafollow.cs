using UnityEngine;

public class camerafollow : MonoBehaviour
{
    public Transform player;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the camera's own z so it stays in front of the 2D scene.
        transform.position = new Vector3(player.transform.position.x,player.transform.position.y,transform.position.z); 
    }
}
