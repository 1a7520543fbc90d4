// Stand-in for Unity's Standard Assets input (UnityStandardAssets.CrossPlatformInput): reads the
// axes that the host sets on Input. Not the Standard Assets themselves.
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => UnityEngine.Input.GetAxis(name);
    }
}
