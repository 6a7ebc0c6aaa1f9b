// Stand-in for the car physics package's controller and settings. There is no physics: the host sets
// speed, drift angle, RPM and the inputs as the physics and the driver would. Each frame it reads the
// terrain texture under the car through TerrainSurface, which no script calls: the physics package is its caller.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool engineRunning = true;
    public bool engineStarting;
    public bool canControl = true;
    public bool lowBeamHeadLightsOn;
    public float handbrakeInput;
    public float brakeInput;
    public float boostInput;
    public float engineRPM;
    public float driftAngle;
    public float speed;
    public int groundTexture;

    void Update()
    {
        if (Terrain.activeTerrain) groundTexture = TerrainSurface.GetMainTexture(transform.position);
    }

    // Nitro: the boost itself is the physics', so nothing more happens here.
    public void NOS()
    {
    }
}

public class RCC_Settings
{
    public static RCC_Settings instance = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
