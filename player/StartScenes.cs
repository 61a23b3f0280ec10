// The start scene both games share: the ads manager with its helpers, and the kept sound source.
using UnityEngine;

namespace Player
{
    static class StartScenes
    {
        [Scene("both", "Splash")]
        static void Splash()
        {
            Kit.MainCamera(new Vector3(0, 0, -10));
            var ads = Kit.Obj("IntegerAdsManager");
            ads.AddComponent<IntegerAdsManager>();
            ads.AddComponent<IntegerMoreGames>();
            // the log viewer, kept with the ads manager
            ads.AddComponent<Reporter>();
            ads.AddComponent<ReporterGUI>();
            ads.AddComponent<IntegerInAppManager>();
            ads.With<IntegerInApps>(i =>
            {
                i.key = "local-billing-key";
                // in the order IntegerInApps rewards them
                i.allSkus = new[] { "com.example.game.boosterpack", "com.example.game.propack", "com.example.game.superpack", "com.example.game.megapack",
                    "com.example.game.ultrapack", "com.example.game.minipacks", "com.example.game.unlockallbikes", "com.example.game.unlockalllevels" };
            });
            var sound = Kit.Obj("AudioSource");
            sound.AddComponent<AudioSource>();
            sound.With<DontDestroySoundSource>(d => d.Is_DontDestroy = true);
        }
    }
}
