using UnityEngine;
using UnityEngine.UI;

public class SliderSembrando : MonoBehaviour
{
    Animator anim;
    public Slider slider;
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        // Speed zero stops the Animator from advancing by itself, so only the slider moves it.
        anim.speed = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Sets the time every frame, for example 0.5 shows the middle of "Scene".
        anim.Play("Scene", -1, slider.normalizedValue);
    }
}
