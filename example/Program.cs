// Stands in for the mod loader and the game: the loader enables the plugin, then the game runs its mod init twice.
new scroungerproject.Plugin().OnEnable();
var rainWorld = new RainWorld();
rainWorld.OnModsInit();
rainWorld.OnModsInit();
