/*
 * Builds a RainWorld.OnModsInit hook that runs the original method first, then the given loader
 * only once, logging any exception it throws instead of letting it escape.
 */
global using System;
global using UnityEngine;
global using BepInEx;

using System.Security.Permissions;
using On;

#pragma warning disable CS0618
[assembly: SecurityPermission(SecurityAction.RequestMinimum, SkipVerification = true)]

internal static class Extras
{

    private static bool _initialized;

    public static On.RainWorld.hook_OnModsInit WrapInit(Action<RainWorld> loadResources)
    {
        return (orig, self) =>
        {
            orig(self);
            try
            {
                if (!_initialized)
                {
                    // Set before loading, so a loader that throws is not retried on a later call.
                    _initialized = true;
                    loadResources(self);
                }
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
            }
        };
    }
}
