/*
 * Spawns a copy of the prefab under the father transform each time a marker is found, and destroys
 * every child of that transform when the marker is lost.
 */
using UnityEngine;



public class CreaPrefabs : AAREventReceiver

{
    [SerializeField] private Transform _prefab;
    [SerializeField] private Transform _transFatherMarker;
//instancia del objeto
  private   Transform _raObject;
   public override void OnMarkerFound(ARTrackable marker)
    {
        
        Debug.Log(marker.name + " encontrado!");
        _raObject = Instantiate(_prefab, _transFatherMarker);
        Debug.Log(_raObject.name + " creado!");


    }

    public override void OnMarkerTracked(ARTrackable marker)
    {


    }

    public override void OnMarkerLost(ARTrackable marker)
    {
        Debug.Log(marker.name + "Perdido!");
        //Instanciar 3d y destruirlo cuando se pierda
        foreach (Transform t in _transFatherMarker.transform) Destroy(t.gameObject);
        // Unity defers Destroy until the end of the frame, so this count still includes the
        // children just queued for removal.
        Debug.Log(_transFatherMarker.childCount+ " Hijos!");
    }



    
}
