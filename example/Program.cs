// The host's part: loads the mod, then spawns the player's aircraft and flies it down.
using UnityEngine;

BraneZo mod = new GameObject().AddComponent<BraneZo>();
mod.ModFolder = args[0];
mod.ModLoaded();

GameObject aircraft = new GameObject();
aircraft.AddComponent<Actor>().isPlayer = true;
GearAnimator gear = aircraft.AddComponent<GearAnimator>();
FlightInfo flightInfo = aircraft.AddComponent<FlightInfo>();
aircraft.BroadcastMessage("Start");

gear.state = GearAnimator.GearStates.UP;
flightInfo.verticalSpeed = -10;
for (float altitude = 300; altitude >= 0; altitude -= 5)
{
    flightInfo.radarAltitude = altitude;
    aircraft.BroadcastMessage("Update");
}
