// The ride game's menu scenes: Menu, LevelSelection, LoadingScene and Settings, each with the objects its scripts
// look up and the inspector values they use. Every scene with buttons holds one ClickEventManager, made after the
// main camera.
using System.Linq;
using UnityEngine;

namespace Player
{
    static class RideMenuScenes
    {
        /// <summary>
        /// This shorthand puts width and height before the parent, with z last and defaulting to 1.
        /// </summary>
        static GUITexture Gui(string name, float x, float y, float w = 120, float h = 60, Transform parent = null, float z = 1) =>
            Kit.Gui(name, x, y, w, h, parent, z).GetComponent<GUITexture>();

        [Scene("ride", "Menu")]
        static void MenuScene()
        {
            // Three nodes that descend from (0, 6, -30) to (0, 1.5, -10); the camera below starts
            // at the first node.
            Kit.Obj("CamPath").With<iTweenPath>(p => { p.pathName = "CamPath"; p.nodes.AddRange(new[] { new Vector3(0, 6, -30), new Vector3(0, 3, -18), new Vector3(0, 1.5f, -10) }); });
            var title3D = Kit.Obj("Title3D", null, new Vector3(0, 2.38f, 0));
            title3D.AddComponent<TitleNameRotate>();
            var button3D = Kit.Box("3DButton", new Vector3(6, 0.5f, 0), Vector3.one);
            button3D.AddComponent<Menu3DButton>();
            button3D.With<Rigidbody>(r => { r.useGravity = false; r.drag = 1; });
            var soundEffects = Kit.Obj("SoundEffects");
            // Sound effects start inactive.
            soundEffects.SetActive(false);
            var ratePop = Kit.Obj("RatePop");
            Gui("PROMO CODE", 0.92f, 0.92f);
            // the title and buttons wait off screen until the camera's flight ends
            var bottom = new[] { "CHARACTER", "BIKES", "SETTINGS", "MORE GAMES" }.Select((n, i) => Kit.Gui(n, 0.2f + 0.2f * i, -0.48f)).ToArray();
            Kit.MainCamera(new Vector3(0, 6, -30)).gameObject.With<MenuCameraMove>(m =>
            {
                m._target = title3D.transform;
                m._title = Kit.Gui("Title", 0.5f, 1.42f, 600, 150);
                m._title3D = title3D;
                m._play = Kit.Gui("PLAY", 0.5f, -0.3f, 200, 80);
                (m._character, m._bikes, m._setting, m._moreGames) = (bottom[0], bottom[1], bottom[2], bottom[3]);
                m._soundEffects = soundEffects;
                m._menuSound = Kit.Clip("menuSound");
                m.RatePop = ratePop;
                // The rate pop-up's close button is its child, at z 6.
                m.CloseBtn = Kit.Gui("Btn_Cancel", 0.7f, 0.7f, 60, 60, ratePop.transform, 6);
            });
            Kit.Obj("ClickEventManager").AddComponent<ClickEventManager>();
        }

        [Scene("ride", "LevelSelection")]
        static void LevelSelectionScene()
        {
            // The camera starts at x 60 and carries the bat particles.
            var camera = Kit.MainCamera(new Vector3(60, 0, -10));
            Kit.Obj("BatParticle", camera.transform).AddComponent<ParticleSystem>();
            camera.gameObject.With<WorldThemeSelction>(w =>
            {
                w._themeNames = Enumerable.Range(1, 3).Select(t => Gui("ThemeName" + t, 0.5f, 0.9f, 300)).ToArray();
                w._next = Gui("NEXT", 0.9f, 0.9f, 80);
                w._back = Gui("BACK", 0.1f, 0.9f, 80);
            });
            // Level n buttons in a row; the level sprites, each with its lock, in a row below them that moves with
            // the camera
            var locks = new GameObject[15];
            for (int n = 1; n <= 15; n++)
            {
                // Level n sits at (n - 0.5) / 15, so level 1 is at 0.033 and level 15 at 0.967.
                Gui("Level" + n, (n - 0.5f) / 15, 0.6f, 70, 50);
                // The sprite row maps the same fractions onto x -20.5 to 20.5, putting level 1 at
                // -19.13 and level 15 at 19.13, with z 20, as children of the camera.
                var sprite = Kit.Box("LevelNumber_" + n, new Vector3(((n - 0.5f) / 15 - 0.5f) * 41, -1.15f, 20), new Vector3(2, 2, 0.1f), camera.transform);
                sprite.AddComponent<SpriteButton>();
                locks[n - 1] = Kit.Obj("Lock" + n, sprite.transform);
            }
            // two pages of three level pictures, with their names and old page locks; the second page waits above
            var images = new GUITexture[6];
            var names = new GUITexture[5];
            var pageLocks = new GUITexture[5];
            for (int i = 0; i < 6; i++)
            {
                // The columns are at x 0.2, 0.5 and 0.8; the first three images are at y 0.3 and
                // the other three above at 1.3.
                float x = 0.2f + 0.3f * (i % 3), y = i < 3 ? 0.3f : 1.3f;
                images[i] = Gui("LevelImage" + (i + 1), x, y, 200, 120);
                images[i].enabled = i < 3;
                // The sixth image gets no name and no page lock: the loop stops before them, and
                // those arrays hold five.
                if (i == 5) break;
                names[i] = Gui("LevelName" + (i + 1), x, y - 0.12f, 120, 30, images[i].transform, 2);
                names[i].enabled = i < 3;
                pageLocks[i] = Gui("PageLock" + (i + 1), x, y, 40, 40, images[i].transform, 2);
                pageLocks[i].enabled = false;
            }
            var middlePopUp = Kit.Gui("MiddlePopUp", 0.5f, 0.5f, 600, 400, null, 5);
            Gui("PopUpCloseLevel", 0.7f, 0.72f, 60, 60, middlePopUp.transform, 6);
            Gui("LEVELBACK", 0.06f, 0.08f, 80);
            Kit.Obj("LevelSelction").With<LevelSelection>(l =>
            {
                (l._locksNew, l._locks, l._levelNames, l._targetLevelsImages, l._text) = (locks, pageLocks, names, images, new GUIText[0]);
                l._prev = Gui("PRE_LEV", 0.05f, 0.3f, 60, 120);
                // The previous button starts hidden.
                l._prev.enabled = false;
                l._next = Gui("NEXT_LEV", 0.95f, 0.3f, 60, 120);
                l.unlockAllSidePopUp = Gui("UnlockAllLevels", 0.9f, 0.08f, 200);
                l.middlePopUp = middlePopUp;
            });
            Kit.Obj("ClickEventManager").AddComponent<ClickEventManager>();
        }

        [Scene("ride", "LoadingScene")]
        static void LoadingScene()
        {
            Kit.Obj("LoadLevel").AddComponent<LoadLevel>();
            var picture = Kit.Gui("Loading", 0.5f, 0.5f, 200, 200);
            picture.With<GuiTextureAnimation>(a =>
            {
                a._target = picture;
                // Four frames, loading1..loading4, each a sprite over its own texture.
                a._loading = Enumerable.Range(1, 4).Select(i => new Sprite { texture = new Texture2D { name = "loading" + i } }).ToArray();
            });
        }

        [Scene("ride", "Settings")]
        static void SettingsScene()
        {
            Kit.MainCamera(new Vector3(0, 0, -10));
            Kit.Obj("Settings").With<Settings>(s =>
            {
                s._targetTexture = Gui("SETTINGSSOUND", 0.5f, 0.5f, 100, 100);
                (s._soundON, s._soundOFF) = (new Texture2D { name = "soundON" }, new Texture2D { name = "soundOFF" });
            });
            Gui("HOME", 0.06f, 0.08f, 80);
            Kit.Obj("ClickEventManager").AddComponent<ClickEventManager>();
        }
    }
}
