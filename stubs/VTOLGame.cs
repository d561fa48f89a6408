// Stand-ins for VTOL VR's own classes that the mod uses.
using UnityEngine;

public class Actor : MonoBehaviour
{
    public bool isPlayer;

    void Start()
    {
    }
}

public class GearAnimator : MonoBehaviour
{
    public enum GearStates
    {
        DOWN,
        UP
    }

    public GearStates state;
}

public class FlightInfo : MonoBehaviour
{
    // In metres.
    public float radarAltitude;
    public float verticalSpeed;
}

public static class MeasurementManager
{
    public static float DistToFeet(float metres) => metres * 3.28084f;
}
