using UnityEngine;

public class Delfin : MonoBehaviour {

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
        // The "Delfin" string must match an animator trigger parameter exactly, including case.
        anim.SetTrigger("Delfin");
    }
}
