using UnityEngine;

public class ClicV2 : MonoBehaviour
{
    //Crear variable para guardar la informacion del objeto
    Animator elAnimador;
    // Use this for initialization
    void Start()
    {        //Obtener la informacion
        elAnimador = GetComponent<Animator>();
        Debug.Log(elAnimador + " obtenido!");
    }

    private void OnMouseDown()
    {
        Debug.Log(name+ " Tocado!");
        // The trigger is named after this GameObject, so renaming the object means renaming the
        // trigger too.
        elAnimador.SetTrigger(name );
    }
}
