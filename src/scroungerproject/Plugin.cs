/*
 * On enable, hooks RainWorld's OnModsInit with LoadResources passed through Extras.WrapInit; the
 * loader itself only logs a message.
 */
namespace scroungerproject
{
    [BepInPlugin("scroungerproject", "scroungerproject", "0.1.0")]
    public class Plugin : BaseUnityPlugin
    {
        public void OnEnable()
        {
            On.RainWorld.OnModsInit += Extras.WrapInit(LoadResources);
        }

        private void LoadResources(RainWorld rainWorld)
        {
            Debug.Log("scroungerproject: resources loaded");
        }
    }
}
