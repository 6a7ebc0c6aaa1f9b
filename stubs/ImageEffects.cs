// Stand-ins for the renderer's camera effects: the vignette of the standard image effects
// (UnityStandardAssets.ImageEffects) and the motion-blur effect. Nothing is rendered; the scripts
// switch them with enabled and set the motion blur's settings.
namespace UnityStandardAssets.ImageEffects
{
    public class VignetteAndChromaticAberration : UnityEngine.MonoBehaviour
    {
    }
}

public class AmplifyMotionEffect : UnityEngine.MonoBehaviour
{
    public bool AutoRegisterObjs;
    public int QualitySteps;
    public AmplifyMotion.Quality QualityLevel;
    public int CullingMask = ~0;
}
