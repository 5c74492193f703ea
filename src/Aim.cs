using UnityEngine;

/// <summary>
/// Empty component with no behaviour; aiming is done by Movement rotating toward the mouse.
/// </summary>
public class Aim : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
