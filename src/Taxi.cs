using UnityEngine;

public class Taxi : MonoBehaviour {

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
        // Requires a collider to receive clicks; "Taxi" must match an animator trigger parameter.
        anim.SetTrigger("Taxi");
    }
}
