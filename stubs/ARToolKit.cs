// Stand-in for ARToolKit's Unity plug-in: no camera or tracking; the example program plays the tracker
// and calls the receivers itself.
using UnityEngine;

public abstract class AAREventReceiver : MonoBehaviour
{
    public abstract void OnMarkerFound(ARTrackable marker);
    public abstract void OnMarkerTracked(ARTrackable marker);
    public abstract void OnMarkerLost(ARTrackable marker);
}

public class ARTrackable : MonoBehaviour
{
}
