using UnityEngine;

public class Chicharos : MonoBehaviour
{
    public Animator anim;
    public KeyCode tecla;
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

        // Needs a Collider to get taps. The trigger must exist in the Animator.
        anim.SetTrigger("Chicharos");
    }
}
