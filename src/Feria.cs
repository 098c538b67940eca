using UnityEngine;

public class Feria : MonoBehaviour {

    public Animator anim;
    public KeyCode tecla;

    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnMouseDown()
    {
        // Fires only when this object has a collider; "Feria" must match the animator trigger.
        anim.SetTrigger("Feria");
    }
}
