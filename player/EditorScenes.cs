// The level-editor game's start, its menu and its loading scene. Menu buttons stand where the menu's
// tweens leave them (their x, or y, off screen until their screen comes up) and do not overlap on one screen.
using UnityEngine;

namespace Player
{
    static class EditorScenes
    {
        /// <summary>
        /// Written into prefs at game start under the parser's key.
        /// </summary>
        public const string ServerAddress = "http://127.0.0.1:8089";

        /// <summary>At game start: the level server's address, the kept level store client with the daily
        /// timer text, and the menu's particle prefab.</summary>
        [Scene("editor")]
        static void GameStart()
        {
            // The prefs entry exists before the LevelParser object is made on the next line.
            PlayerPrefs.SetString(LevelParser.ServerKey, ServerAddress);
            // The text holding the daily timer starts below the screen, at y -0.5.
            var parser = Kit.Text("LevelParser", 0.72f, -0.5f);
            parser.AddComponent<LevelParser>();
            parser.AddComponent<MironoJsonListParser>();
            var helix = Kit.Obj("HelixHealing");
            helix.AddComponent<ParticleSystem>();
            // The particle object becomes a registered prefab instead of staying in the scene.
            Host.RegisterPrefab("HelixHealing", helix);
        }

        /// <summary>
        /// A group sits at x 0, and y moves it as a whole.
        /// </summary>
        static Transform Group(string name, float y = 0) => Kit.Obj(name, null, new Vector3(0, y, 0)).transform;

        /// <summary>GUI textures under group: the names side by side from x, dx apart, at y, w x h pixels.</summary>
        static void Row(Transform group, string names, float x, float dx, float y, float w, float h)
        {
            // x grows by dx after each name, so "userlevels Play dailychallenge" starting at 0.1
            // with dx 0.3 lands at 0.1, 0.4 and 0.7; dx 0 stacks the names on one spot.
            foreach (var name in names.Split(' ')) { Kit.Gui(name, x, y, w, h, group); x += dx; }
        }

        /// <summary>Numbered buttons (name1..nameN) three to a page, a page one screen unit wide.</summary>
        static void Pages(Transform group, string name, int count, float y)
        {
            // k / 3 is integer division and adds the page number to x: k 0..2 give 0.12, 0.39 and
            // 0.66, k 3 gives 1.12, and thirteen buttons fill four pages plus a fifth page with
            // one button at 4.12.
            for (int k = 0; k < count; k++) Kit.Gui(name + (k + 1), k / 3 + 0.12f + 0.27f * (k % 3), y, 250, 150, group);
        }

        static GUIText[] Items(Transform slider, string name, float y)
        {
            // There are always five items.
            var items = new GUIText[5];
            for (int i = 0; i < 5; i++)
            {
                items[i] = Kit.Text(name + (i + 1), 0, 0, "", slider).GetComponent<GUIText>();
                // Each item is made at 0, 0 and then placed relative to the slider, at x 0.15 to
                // 0.75 in steps of 0.15, with z 1.
                items[i].transform.localPosition = new Vector3(0.15f + 0.15f * i, y, 1);
            }
            return items;
        }

        [Scene("editor", "Menu")]
        static void MenuScene()
        {
            var main = Group("Menugroup");
            // The three main buttons start at y -1, below the screen; the top bar rows wait at y
            // 1.5 and the bottom rows at -1.5.
            Row(main, "userlevels Play dailychallenge", 0.1f, 0.3f, -1, 256, 100);
            Row(main, "Achievements Leaderboard Settings", 0.05f, 0.1f, 1.5f, 100, 50);
            Row(main, "Coins", 0.8f, 0, 1.5f, 160, 50);
            Row(main, "Footermenu", 0, 0, 1.5f, 1280, 54);
            Row(main, "Footerdown", 0, 0, -1.5f, 1280, 60);
            Row(main, "Moregames", 0.45f, 0, -1.5f, 120, 60);
            Row(main, "Gametitle", 0.35f, 0, 0.7f, 380, 120);
            Kit.Text("Earnedcash", 0.85f, 1.5f);
            Kit.Text("Cost", 0.65f, 1.5f);
            // A full-screen 1280 by 720 texture with z 5.
            Kit.Gui("Alpha", 0, 0, 1280, 720, null, 5);

            var user = Group("Userlvlgroup");
            Row(user, "Userlvlfooter", 0, 0, 1.5f, 1280, 54);
            Row(user, "Userlvlback", 0.02f, 0, 1.5f, 100, 50);
            // Negative x keeps these buttons off the left edge, and x 1.0903 keeps the strip off
            // the right.
            Row(user, "Cratelvl", -0.5349f, 0, 0.55f, 300, 120);
            Row(user, "dwnloadlvl", -0.5349f, 0, 0.3f, 300, 120);
            Row(user, "userstrip", 1.0903f, 0, 0.2f, 400, 300);
            Row(user, "userlvlbg userlvlbigbg", 0, 0, 0, 1280, 720);
            // dx 0 puts both at x 5, far right of the screen.
            Row(user, "Dailylvl SelectLVL", 5, 0, 0.4f, 250, 120);
            Kit.Obj("sliderVertical");

            var create2 = Group("Createlvl2group");
            Row(create2, "Createlvl2footer", 0, 0, 1.5f, 1280, 54);
            Row(create2, "creatlvl2back", 0.02f, 0, 1.5f, 100, 50);
            // The left mask, background and right mask stand at x 0, 0.46 and 0.92.
            Row(create2, "scrollmaskleft createlvl2bg scrollmaskright", 0, 0.46f, 0.1f, 100, 500);
            Row(create2, "Create", 0.4f, 0, -0.5f, 250, 100);
            // The created-levels slider starts at y -2, and the four newlvl groups at y -0.5.
            var created = Kit.Obj("sliderCreatelvlHorizontal", null, new Vector3(0, -2, 0)).transform;
            var newlvl = new Transform[4];
            for (int i = 0; i < 4; i++) newlvl[i] = Kit.Obj("newlvl" + (i + 1), null, new Vector3(0, -0.5f, 0)).transform;

            var create = Group("Createlvlgroup");
            Row(create, "Createlvlfooter", 0, 0, 1.5f, 1280, 54);
            Row(create, "creatlvlback", 0.02f, 0, 1.5f, 100, 50);
            Row(create, "createlvlbg createAlpha", 0, 0, 0, 1280, 720);
            Row(create, "Theme1 Theme2 Theme3 Theme4 Theme5", 0.05f, 0.19f, -0.5f, 200, 150);
            // Each select mark starts 0.07 right of its theme, Theme1Select at 0.12 against Theme1
            // at 0.05, with the same 0.19 step.
            Row(create, "Theme1Select Theme2Select Theme3Select Theme4Select Theme5Select", 0.12f, 0.19f, -0.5f, 40, 40);
            Row(create, "Distance1 Distance2 Distance3", 0.1f, 0.3f, -0.5f, 250, 80);
            Row(create, "LvlNamebox", 0.43f, 0, -0.5f, 240, 40);
            Row(create, "CreateStarts", 0.75f, 0, -0.5f, 200, 70);
            Row(create, "areyousure", 0.3f, 0, -0.5f, 500, 250);
            // yes sits at 0.35 and no at 0.55.
            Row(create, "yes no", 0.35f, 0.2f, -0.5f, 200, 80);

            var download = Group("downloadlvlgroup");
            Row(download, "downlvlback", 0.02f, 0, 1.5f, 100, 50);
            Row(download, "downscrollmaskleft downloadlvlbg downscrollmaskright", 0, 0.46f, 0.1f, 100, 400);
            Row(download, "Lvlcodebox downloadbtn", 0.41f, 0.21f, -0.5f, 230, 60);
            var downloaded = Kit.Obj("sliderHorizontal", null, new Vector3(0, -2.5f, 0)).transform;

            var levels = Group("Levelsgroup");
            Row(levels, "Leveltitle", 0.3f, 0, 1.5f, 500, 54);
            Row(levels, "Levelshome", 0.02f, 0, 1.5f, 100, 50);
            Row(levels, "Selectplay", 0.4f, 0, -1.5f, 200, 60);
            // Previous stands at the left edge and Next at 0.92.
            Row(levels, "Previous Next", 0, 0.92f, -1.5f, 100, 100);
            var drag = Group("Levelsdrag");
            // Thirteen level buttons, Level1..Level13, on five pages.
            Pages(drag, "Level", 13, -1.5f);

            var upgrade = Group("Upgradegroup");
            Row(upgrade, "Bike Helmet Jacket Pack Paints", 0.05f, 0.17f, 1.5f, 180, 50);
            Row(upgrade, "Upgradetitle", 0.3f, 0, 1.5f, 500, 54);
            Row(upgrade, "Upgradehome", 0.02f, 0, 1.5f, 100, 50);
            Row(upgrade, "Gotoplay Buy", 0.3f, 0.3f, 1.5f, 200, 80);
            Row(upgrade, "Bikedetails", 0.35f, 0, -1.5f, 300, 100);
            var slots = new Transform[5];
            // "Paint" makes the group "Paintupgrade" and the buttons Paint1..Paint9, while the tab
            // above is named "Paints".
            string[] kinds = { "Bike", "Helmet", "Jacket", "Pack", "Paint" };
            for (int i = 0; i < 5; i++)
            {
                // Each upgrade group starts at y -1.5 and holds nine numbered buttons on three
                // pages.
                slots[i] = Group(kinds[i] + "upgrade", -1.5f);
                Pages(slots[i], kinds[i], 9, 0.02f - 1.5f);
            }

            var settings = Group("Settingsgroup");
            Row(settings, "Settingsfooter", 0, 0, 1.5f, 1280, 54);
            Row(settings, "Settingsback", 0.02f, 0, 1.5f, 100, 50);
            Row(settings, "Setmoregames Sound", 0.3f, 0.3f, -1.5f, 200, 100);
            Row(settings, "Bribevia", 0.45f, 0, 0.5f, 200, 100);

            var free = Group("Freecoinsgroup");
            // Six buttons from x 0.1 in steps of 0.3 reach x 1.6; the ten buttons in the next
            // group reach 2.8.
            Row(free, "Buylike Buyshare Buydownload Earnlike Earnshare Earndownload", 0.1f, 0.3f, -1.5f, 250, 60);
            var buy = Group("Buycoinsgroup");
            Row(buy, "BuyNoads Buybooster Buypro Buymega Buysuper EarnNoads Earnbooster Earnpro Earnmega Earnsuper", 0.1f, 0.3f, -1.5f, 250, 60);
            Row(buy, "Freecoins Buycoins", 0.3f, 0.25f, 1.5f, 200, 50);
            Row(buy, "Storehome", 0.02f, 0, 1.5f, 100, 50);
            Row(buy, "Upgradestore", 0.3f, 0, 1.5f, 500, 54);

            // the 3D view: the rider and the bike, the camera's places and points to look at
            Kit.Obj("Player");
            Kit.Obj("Light1");
            Kit.Obj("Point1", null, new Vector3(0, 5, -3));
            // Each pair is a camera place at z -5 and a point to look at, with x 3 for the bike's
            // items and -2 for the rider's, matching the bike at x 3 and the rider at x -2.
            foreach (var (name, x) in new[] { ("Bike", 3f), ("Helmet", -2f), ("Jacket", -2f), ("Pack", 3f), ("Paint", -2f) })
            {
                Kit.Obj(name + "pos", null, new Vector3(x, 1.5f, -5));
                Kit.Obj(name + "point", null, new Vector3(x, 1, 0));
            }
            var rider = Kit.Obj("Helmetobj", null, new Vector3(-2, 1, 0));
            // Each rider part is a child of Helmetobj with its own MeshRenderer, which
            // Helmetchange receives.
            Renderer Part(string name) => Kit.Obj(name, rider.transform).AddComponent<MeshRenderer>();
            rider.With<Helmetchange>(h => { h.helmet = Part("helmetmesh"); h.jersey = Part("jerseymesh"); h.pack = Part("packmesh"); h.paint = Part("paintmesh"); });
            var bike = Kit.Obj("BikeBody", null, new Vector3(3, 0.0636f, 0));
            bike.AddComponent<MeshRenderer>();
            bike.AddComponent<biketexturechange>();
            Kit.Obj("Bikeparticlepos", null, new Vector3(3, 0, 0));

            // The sliders get their five items, created1..5 and dwnplay1..5, as children.
            created.gameObject.With<SlidercreatelvlControlHorizontal>(s => s.items = Items(created, "created", 1.1f));
            downloaded.gameObject.With<SliderControlHorizontal>(s => s.items = Items(downloaded, "dwnplay", 0.45f));

            var cam = Kit.MainCamera(new Vector3(0, 2, -10));
            cam.gameObject.AddComponent<AudioSource>().clip = Kit.Clip("Menumusic");
            cam.gameObject.With<Menu>(m =>
            {
                // Menu is added last, so every group it links to already exists.
                m.Menugroup = main; m.Userlvlgroup = user; m.Createlvlgroup = create; m.Createlvl2group = create2;
                m.downloadlvlgroup = download; m.Levelsgroup = levels; m.Levelsdrag = drag; m.Upgradegroup = upgrade;
                m.bikeupgrade = slots[0]; m.helmetupgrade = slots[1]; m.jacketupgrade = slots[2]; m.packupgrade = slots[3]; m.paintsupgrade = slots[4];
                m.Settingsgroup = settings; m.Freecoinsgroup = free; m.Buycoinsgroup = buy;
                m.newlvlgroup1 = newlvl[0]; m.newlvlgroup2 = newlvl[1]; m.newlvlgroup3 = newlvl[2]; m.newlvlgroup4 = newlvl[3];
                m.username_style = new GUIStyle();
            });
        }

        [Scene("editor", "Loading")]
        static void Loading()
        {
            Kit.MainCamera(new Vector3(0, 0, -10));
            // The loading scene holds only a camera and the loading script.
            Kit.Obj("Loading").AddComponent<loading>();
        }
    }
}
