// The ride game's level scenes (one track layout serves every level name), LevelFail, and the prefabs a ride loads.
using UnityEngine;

namespace Player
{
    static class RideLevelScenes
    {
        [Scene("ride")]
        static void RidePrefabs()
        {
            // Five bike prefabs, Bike1..Bike5, each registered with a matching Character prefab.
            for (int i = 1; i <= 5; i++)
            {
                var bike = Kit.Obj("Bike" + i);
                var body = Kit.Obj("body", bike.transform, new Vector3(0, 1, 0));
                // The body and both wheels share layer 8.
                body.layer = 8;
                body.With<Rigidbody>(r => r.mass = 100);
                body.With<BoxCollider>(b => b.size = new Vector3(2, 0.6f, 0.6f));
                body.AddComponent<AudioSource>();
                Kit.Obj("target", body.transform);
                Kit.Obj("SmokePos", body.transform, new Vector3(-0.9f, -0.2f, 0), "SmokePos");
                var seats = new Transform[5];
                // All five seats sit at the same point, 0.5 above the body's centre.
                for (int s = 0; s < 5; s++) seats[s] = Kit.Obj("seat" + (s + 1), body.transform, new Vector3(0, 0.5f, 0)).transform;
                foreach (var (name, x) in new[] { ("front wheel", 0.8f), ("rear wheel", -0.8f) })
                {
                    // The front wheel is at x 0.8 and the rear at -0.8; only the rear gets
                    // "Rearwheel".
                    var wheel = Kit.Obj(name, bike.transform, new Vector3(x, 0.5f, 0), x < 0 ? "Rearwheel" : null);
                    wheel.layer = 8;
                    wheel.AddComponent<Rigidbody>();
                    wheel.AddComponent<SphereCollider>();
                    // The joint links to body.rigidbody, which exists only because the body's
                    // Rigidbody was added above.
                    wheel.With<ConfigurableJoint>(j => j.connectedBody = body.rigidbody);
                }
                // The seat array becomes the character positions, and the body's box collider is
                // handed over as well.
                bike.With<MotorCycleControll>(m => { m.frontTireSpeed = 50; m._characterPositions = seats; m._bodyCollider = body.collider; });
                Host.RegisterPrefab("GhostRideBikes/Bike" + i, bike);
                Host.RegisterPrefab("GhostRideCharacters/Character" + i, Kit.Obj("Character" + i));
            }
            var smoke = Kit.Obj("SmokeEffectParent");
            Kit.Obj("fire", smoke.transform).AddComponent<ParticleSystem>();
            Host.RegisterPrefab("GhostRideParticle/SmokeEffectParent", smoke);
            var coin = Kit.Obj("CoinCollect");
            coin.AddComponent<SpriteRenderer>();
            coin.With<CoinCollectAnim>(c => c._tex2 = new Sprite { name = "CoinGlow" });
            Host.RegisterPrefab("GhostRideParticle/CoinCollect", coin);
            // Three more particle prefabs with no components.
            foreach (var name in new[] { "LargeBlood", "circle", "Bullet" }) Host.RegisterPrefab("GhostRideParticle/" + name, Kit.Obj(name));
        }

        [Scene("ride", "Theme1_Level1", "Theme1_Level2", "Theme1_Level3", "Theme1_Level4", "Theme1_Level5", "Theme2_Level1", "Theme2_Level2", "Theme2_Level3",
            "Theme2_Level4", "Theme2_Level5", "Theme3_Level1", "Theme3_Level2", "Theme3_Level3", "Theme3_Level4", "Theme3_Level5")]
        static void Level()
        {
            var intro = Kit.Obj("IntroPopUp");
            // The OK button is a child of the intro pop-up, at z 10.
            Kit.Gui("OKINTROCLOSE", 0.5f, 0.3f, parent: intro.transform, z: 10);
            var gm = Kit.Obj("GameManager");
            // GameManager gets the player's start point and the intro pop-up.
            gm.With<GameManager>(g => { g._playerPos = Kit.Obj("PlayerStart").transform; g.introPopUp = intro; });
            Kit.MainCamera(new Vector3(0, 3, -10)).gameObject.With<SmoothFollowCamera>(c => c.endTarget = Kit.Obj("EndTarget").transform);
            gm.AddComponent<ClickEventManager>();
            // The respawn point is at x 48, past the checkpoint at 46 and before the pit at 56.
            Kit.Obj("RespawnPos", null, new Vector3(48, 0, 0));
            var coinText = Kit.Text("CoinText", 0.1f, 0.95f).GetComponent<GUIText>();
            var timeText = Kit.Text("TimeText", 0.5f, 0.95f).GetComponent<GUIText>();
            Kit.Gui("PAUSE", 0.95f, 0.92f, 80, 80, z: 6);
            // Full-screen and tagged "Blood".
            Kit.Gui("Blood", 0.5f, 0.5f, 1280, 720, z: 3).tag = "Blood";
            var quit = Kit.Obj("QuitPopUp", null, null, "ExitPopUp");
            Kit.Gui("YESQUIT", 0.4f, 0.45f, parent: quit.transform, z: 10);
            Kit.Gui("NOQUIT", 0.6f, 0.45f, parent: quit.transform, z: 10);
            var pause = Kit.Obj("LevelPause");
            // The pause buttons sit at z 5, above their background at z 4.
            pause.With<LevelPause>(p =>
            {
                p._home = Kit.Gui("HOME", 0.35f, 0.5f, parent: pause.transform, z: 5);
                p._replay = Kit.Gui("RETRY", 0.5f, 0.5f, parent: pause.transform, z: 5);
                p._moregames = Kit.Gui("MORE GAMES", 0.65f, 0.5f, parent: pause.transform, z: 5);
                p._sound = Kit.Gui("SOUND", 0.5f, 0.3f, parent: pause.transform, z: 5);
                p._BG = Kit.Gui("PauseBG", 0.5f, 0.5f, 1280, 720, pause.transform, 4);
            });
            var controls = Kit.Obj("Controls");
            controls.With<ControllerTextures>(c =>
            {
                // The accelerator is lower right, the brake lower left and the sound toggle upper
                // right.
                c.targetAccel = Kit.Gui("Accel", 0.88f, 0.15f, 160, 160, controls.transform).GetComponent<GUITexture>();
                c.targetBreak = Kit.Gui("Brake", 0.12f, 0.15f, 160, 160, controls.transform).GetComponent<GUITexture>();
                c.targetSound = Kit.Gui("Sound", 0.95f, 0.8f, 60, 60, controls.transform).GetComponent<GUITexture>();
                c._soundUp = new Texture2D { name = "SoundOn" };
                c._soundDown = new Texture2D { name = "SoundOff" };
                c._coinText = coinText;
                c._timeText = timeText;
            });

            // the track: ground with a pit at x 56..60, the bike rides towards +x
            foreach (var (from, to) in new[] { (-10f, 16f), (20f, 27f), (31f, 33f), (37f, 39f), (43f, 56f), (60f, 110f) }) Ground("Ground", from, to);
            // The start line stands at x 4.
            Trigger("StartLine", 4).AddComponent<StartTrigger>();
            // Coins at x 8, 10 and 51, one unit up, each a trigger sphere.
            foreach (var x in new[] { 8, 10, 51 })
            {
                var coin = Kit.Obj("Coin" + x, null, new Vector3(x, 1, 0));
                coin.With<SphereCollider>(c => c.isTrigger = true);
                coin.AddComponent<MeshRenderer>();
                coin.AddComponent<Coin>();
            }
            // The trigger at x 14 stands just before the bricks at 16..20.
            Trigger("BricksTrigger", 14).AddComponent<FallingBricksTrigger>();
            Ground("Bricks", 16, 20).With<FallingBricks>(f => f.moveDis = 1);
            var bodies = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                // Three bodies at x 22, 24 and 26, three units up, with gravity off; the trigger
                // at x 21 holds all three.
                bodies[i] = Kit.Box("FallingBody" + (i + 1), new Vector3(22 + i * 2, 3, 2), Vector3.one);
                bodies[i].With<Rigidbody>(r => r.useGravity = false);
            }
            Trigger("FallingTrigger", 21).With<FallingRigidBodies>(f => f._rigidBodies = bodies);
            var blades = Kit.Obj("Blades", null, new Vector3(29, 2, 3));
            // Two blades crossed at 0 and 90 degrees.
            for (int i = 0; i < 2; i++) Kit.Obj("Blade" + (i + 1), blades.transform).transform.rotation = Quaternion.Euler(0, 0, 90 * i);
            Ground("RotatingTrack", 27, 31).With<Rotatetrack>(r => { r.parent = blades.transform; r.axisname = "z"; r.rotationvalue = 45; r.tweentime = 1; });
            Ground("TurningTrack", 33, 37).With<Rotatethistrack>(r => { r.axisname = "y"; r.rotationvalue = 10; r.tweentime = 1; });
            var ball = Kit.Obj("Ball", null, new Vector3(41, 0.5f, 2.5f));
            ball.AddComponent<SphereCollider>();
            ball.With<Rigidbody>(r => r.isKinematic = true);
            ball.AddComponent<Resetpos>();
            // The Reset trigger sits across the track from the ball, at z -2.5 against 2.5.
            Kit.Box("Reset", new Vector3(41, 0.5f, -2.5f), new Vector3(2, 1, 1), trigger: true);
            Ground("BallTrack", 39, 43).With<Activateball>(a => { a.Ball = ball; a.speed = 500; });
            Trigger("CheckPoint", 46).AddComponent<CheckPointTrigger>();
            Kit.Obj("Saw", null, new Vector3(52, 3, 3)).AddComponent<Rotate>();
            var water = Kit.Obj("Water", null, new Vector3(58, -4, 0));
            water.AddComponent<MeshRenderer>();
            water.AddComponent<MaterialMover>();
            // Centred at x 58 and 4 wide, the crash zone covers exactly 56 to 60, below the
            // ground's top.
            Kit.Box("CrashZone", new Vector3(58, -3, 0), new Vector3(4, 2, 1), trigger: true).AddComponent<CrashTrigger>();
            Trigger("DontStop", 62).With<DontStop>(d => d.canNotStop = true);
            var fireworks = Kit.Obj("FinishParticle");
            fireworks.SetActive(false);
            // The fireworks start inactive and are handed to Finish at x 85; FinishStop at 95
            // stops the bike.
            Trigger("Finish", 85).With<EndTrigger>(e => e._particle = fireworks);
            Trigger("FinishStop", 95).With<EndTrigger>(e => e.stopBike = true);
        }

        /// <summary>
        /// The centre is the midpoint and the width is the span, with the top at y 0 and a depth of
        /// 6: (43, 56) gives a box centred at 49.5 and 13 wide.
        /// </summary>
        static GameObject Ground(string name, float from, float to) => Kit.Box(name, new Vector3((from + to) / 2, -0.5f, 0), new Vector3(to - from, 1, 6));
        /// <summary>
        /// One unit wide and four high, centred at y 1, it spans y -1 to 3 across the track.
        /// </summary>
        static GameObject Trigger(string name, float x) => Kit.Box(name, new Vector3(x, 1, 0), new Vector3(1, 4, 1), trigger: true);

        [Scene("ride", "LevelFail")]
        static void LevelFail()
        {
            // LevelFail holds only a camera, the click manager and its two buttons.
            Kit.MainCamera(new Vector3(0, 0, -10));
            Kit.Obj("ClickEventManager").AddComponent<ClickEventManager>();
            Kit.Gui("RETRYLEVELFAIL", 0.4f, 0.4f);
            Kit.Gui("HOME", 0.6f, 0.4f);
        }
    }
}
