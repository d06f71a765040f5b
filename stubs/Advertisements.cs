// Stand-in for Unity's ads package (UnityEngine.Advertisements): Loading1.cs names the namespace
// and calls nothing in it.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}
