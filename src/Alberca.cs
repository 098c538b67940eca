using UnityEngine;

public class Alberca : MonoBehaviour {

    public Animator anim;
    public KeyCode tecla;
    
    // Use this for initialization
    void Start () {
        
        
    }
	
    // Update is called once per frame
    void Update ()
    {
		
	}
    private void OnMouseDown()
    {
        // The trigger name must match a trigger parameter in the animator controller exactly;
        // renaming either side makes the click do nothing.
        anim.SetTrigger("Alberca");
    }
}
