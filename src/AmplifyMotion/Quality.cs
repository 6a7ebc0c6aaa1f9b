/*
 * Quality levels for AmplifyMotionEffect; Visuals picks Mobile when enabling it.
 */
namespace AmplifyMotion
{
    public enum Quality
    {
        Mobile = 0,
        Standard = 1,
        SoftEdge_SM3 = 2,
    }
}
