// Stand-in for the engine's Game Center namespace (UnityEngine.SocialPlatforms.GameCenter): Menu_Buttons
// only names it in a using directive, so it holds nothing.
namespace UnityEngine.SocialPlatforms.GameCenter
{
}
