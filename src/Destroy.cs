using UnityEngine;

public class Destroy : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
        // On mobile, mouse button 0 also reports a single touch.
        if (Input.GetMouseButtonDown(0))//Es igual a Touch (1)
        {
            Destroy(gameObject);//Destroys this game object
        }
    }
}
