// Stand-in for Unity Ads (UnityEngine.Advertisements): always ready; logs each ad shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static int Shown { get; set; }

        public static bool IsReady() => true;

        public static void Show()
        {
            Shown++;
            Debug.Log("Advertisement: ad shown");
        }
    }
}
