/// <summary>
/// Enumerates object kinds None, Solid and Skinned, numbered zero through two.
/// </summary>
internal enum AmplifyMotionObjectType
{
    None = 0,
    Solid = 1,
    Skinned = 2,
}
