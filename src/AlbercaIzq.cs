using UnityEngine;

public class AlbercaIzq : MonoBehaviour {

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
        // Must match the animator's "AlbercaIzq" trigger name exactly, or the click has no effect.
        anim.SetTrigger("AlbercaIzq");
    }
}
