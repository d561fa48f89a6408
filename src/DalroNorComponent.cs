/*
 * Plays altitude callouts for the player aircraft. Each frame, callouts are active only while the
 * gear is up and the aircraft is descending. While active, UpdateGPWS plays the first loaded
 * callout whose altitude lies strictly between the previous frame's altitude and the current one,
 * then saves the current altitude for the next frame.
 */
using UnityEngine;

class DalroNorComponent : MonoBehaviour
{
    public GearAnimator gear;
    public FlightInfo flightInfo;
    public AudioSource source;
    public bool gpwsActive = false;

    public BraneZo.GPWSCallout lastCallout = null;
    public float lastAltitude = 0;

    void Start()
    {
        source = gameObject.AddComponent<AudioSource>();
    }
    void Update()
    {
        ActivationUpdate();
        if (gpwsActive)
        {
            UpdateGPWS();
        }
    }

    void ActivationUpdate()
    {
        bool newActivation = gear.state == GearAnimator.GearStates.UP && flightInfo.verticalSpeed < 0;

        if(newActivation != gpwsActive)
        {
            gpwsActive = newActivation;

            if (gpwsActive)
            {
                ActivateGPWS();
            }
            else
            {
                DeactivateGPWS();
            }
        }
    }
    void ActivateGPWS()
    {
        lastAltitude = flightInfo.radarAltitude;
    }
    void DeactivateGPWS()
    {

    }

    void UpdateGPWS()
    {
        foreach (BraneZo.GPWSCallout i in BraneZo.altitudeCallouts)
        {
            // Example: last 520 ft, now 490 ft, so a 500 callout passes 520 > 500 > 490 and plays.
            // The break allows one clip per frame, and the clip played last is never repeated back
            // to back.
            if(lastAltitude > i.altitude && i.altitude > Altitude())
            {
                if (i != lastCallout)
                {
                    lastCallout = i;
                    source.PlayOneShot(i.clip);
                    break;
                }
            }
        }

        lastAltitude = Altitude();
    }
    float Altitude()
    {
        return MeasurementManager.DistToFeet(flightInfo.radarAltitude) - 10;
    }

}
