using UnityEngine;

public class Cat : MonoBehaviour {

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
        // OnMouseDown needs a collider on this object; the "Cat" trigger name must match the
        // animator.
        anim.SetTrigger("Cat");
    }
}
