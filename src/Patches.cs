/*
 * Harmony postfix on Actor.Start. For the player actor only, it adds a child object at the actor's
 * origin that carries DalroNorComponent, wired to the first GearAnimator and FlightInfo found
 * under the actor.
 */
using HarmonyLib;

[HarmonyPatch(typeof(Actor), "Start")]
class Patch_Actor_Start
{
    [HarmonyPostfix]
    static void Postfix(Actor __instance)
    {
        if (__instance.isPlayer)
        {
            UnityEngine.Debug.Log("Adding GPWS");
            UnityEngine.GameObject newGO = new UnityEngine.GameObject();
            newGO.transform.SetParent(__instance.transform);
            newGO.transform.localPosition = UnityEngine.Vector3.zero;
            newGO.transform.localRotation = UnityEngine.Quaternion.identity;

            DalroNorComponent comp = newGO.AddComponent<DalroNorComponent>();
            comp.gear = __instance.GetComponentInChildren<GearAnimator>();
            comp.flightInfo = __instance.GetComponentInChildren<FlightInfo>();
        }
    }
}
