// The level-editor game's editor (LevelEditor, TutorialScene) with its test ride and complete screen, the
// game's own levels LEVEL1..13 with their complete screen, and the test bike and part prefabs they use.
// Complete-screen textures tapped by name stand clear of the OnGUI buttons drawn over the same screen.
using System.Linq;
using UnityEngine;

namespace Player
{
    static class EditorRideScenes
    {
        /// <summary>
        /// Prefab names: Prefabs registers them, and Track and Level load them back through
        /// Resources.Load.
        /// </summary>
        const string Bike = "modified_arj5_3_orgnew", Part = "Plank";

        /// <summary>
        /// Returns the GUITexture, so a caller can set its texture on the same line; the size is
        /// 120 by 60 pixels unless given.
        /// </summary>
        static GUITexture Gui(string name, float x, float y, Transform parent = null, float w = 120, float h = 60) =>
            Kit.Gui(name, x, y, w, h, parent).GetComponent<GUITexture>();

        /// <summary>At game start: the test bike (one body with its scripts) and the editor's part.</summary>
        [Scene("editor")]
        static void Prefabs()
        {
            // The bike is one 2 by 1 by 1 box carrying its rigidbody and both scripts, and it is
            // registered rather than left in the scene.
            var bike = Kit.Box(Bike, Vector3.zero, new Vector3(2, 1, 1));
            bike.With<Rigidbody>(r => r.drag = 0.2f);
            bike.AddComponent<BodyTriggerCs>();
            bike.AddComponent<Motorcycle_Controller>();
            Host.RegisterPrefab(Bike, bike);
            // The part is tagged "Inventory"; the tag is set on the object RegisterPrefab hands
            // back.
            Host.RegisterPrefab(Part, Kit.Box(Part, Vector3.zero, new Vector3(20, 1, 4))).tag = "Inventory";
        }

        /// <summary>Parts from under the bike's place as far as x 150; the ride controls.</summary>
        static void Track()
        {
            // Eight 20-wide parts centred at x 0, 20, ... 140 run unbroken from x -10 to 150, with
            // their top at y -0.5, just below the bike's start height of 0.5.
            for (int i = 0; i < 8; i++) Object.Instantiate(Resources.Load(Part), new Vector3(20 * i, -1, 0), Quaternion.identity);
            var controls = Kit.Obj("Controls").transform;
            // Brake sits on the left edge and Accel on the right, both a quarter of the way up the
            // screen.
            Gui("Brake", 0.08f, 0.25f, controls);
            Gui("Accel", 0.92f, 0.25f, controls);
        }

        static GameObject Finish(Vector3 position)
        {
            // A trigger box 20 high and 10 deep, so a bike passing at any height crosses it.
            var end = Kit.Box("LevelComplete_End", position, new Vector3(2, 20, 10), null, true);
            end.AddComponent<ParticleSystem>();
            end.AddComponent<Finishblast>();
            return end;
        }

        [Scene("editor", "LevelEditor", "TutorialScene")]
        static void Editor()
        {
            // The editor builds the same track as a level but places no bike here; Playerpos marks
            // the start at the height Level uses for its bike.
            Track();
            Kit.Obj("Startpoint");
            Kit.Obj("Playerpos", null, new Vector3(0, 0.5f, 0));
            // A 1000-wide trigger far below the track catches a bike that falls off anywhere.
            Kit.Box("Crash", new Vector3(60, -36, 0), new Vector3(1000, 2, 100), null, true);
            // Endpoint1, 2 and 3 stand at x 40, 80 and 120.
            for (int d = 1; d <= 3; d++) Kit.Obj("Endpoint" + d, null, new Vector3(40 * d, 0, 0));
            // Finishingpoint is made a child of a finish box at the origin.
            Kit.Obj("Finishingpoint", Finish(Vector3.zero).transform);
            Kit.Obj("Window");
            Kit.Obj("Levelcompletesetup", null, new Vector3(-1000, 0, 0));
            var completeCamera = Kit.Obj("Completecamera", null, new Vector3(500, 0, -10));
            completeCamera.AddComponent<Camera>();
            completeCamera.AddComponent<Loopmove>();

            var edit = Kit.Obj("Playarecontrols").transform;
            // Pointend starts with the same texture as Pointend2, the first of the two state
            // holders below.
            Gui("Pointend", 0.77f, 0.85f, edit, 80, 80).texture = new Texture2D { name = "Endpoint1" };
            Gui("Zoomin", 0.85f, 0.85f, edit, 80, 80);
            Gui("Zoomout", 0.93f, 0.85f, edit, 80, 80);
            // texture holders of the pan button's two states
            Gui("Pointend2", 0, -1).texture = new Texture2D { name = "Endpoint1" };
            Gui("Pointstart", 0, -1).texture = new Texture2D { name = "Startpoint1" };

            // the complete screen: its textures wait at x -1.5 with the group, the publish pop-up below the screen
            var complete = Kit.Obj("Levelcompleteobj").transform;
            Gui("LevelscoreGui", 0.25f, 0.5f, complete, 400, 300);
            Gui("Footerup", 0.4f, 0.93f, complete, 900, 50);
            Gui("Coins", 0.85f, 0.93f, complete, 300, 50);
            Gui("Moregames", 0.35f, 0.02f, complete, 300, 50);
            Gui("Home", 0.03f, 0.87f, complete, 64, 64);
            Gui("Next", 0.82f, 0.55f, complete, 200);
            Gui("Replay", 0.82f, 0.45f, complete, 200);
            Gui("Fb", 0.82f, 0.35f, complete, 200);
            Gui("Selectbutton", 0.82f, 0.25f, complete, 60).texture = new Texture2D { name = "Select" };
            Gui("Terms", 0.88f, 0.25f, complete);
            Gui("Createnew", 0.82f, -0.3f, complete, 200);
            // Every child was made by Gui, so each has the guiTexture this line needs; all of them
            // start hidden.
            foreach (Transform child in complete) child.guiTexture.enabled = false;
            // The group moves after its children are placed, so each child ends 1.5 left of the x
            // it was given; Next, for example, goes from 0.82 to -0.68.
            complete.position = new Vector3(-1.5f, 0, 0);
            Kit.Obj("conformationPage");
            Kit.Obj("Confirmpopup");
            // The pop-up and its two buttons start below the screen, between y -0.4 and -0.65.
            var popup = Gui("publishsuccses", 0.5f, -0.5f, null, 400, 200).transform;
            Gui("spublish", 0.5f, -0.4f, popup, 300, 50);
            Gui("Share", 0.5f, -0.65f, popup, 200);
            Kit.Text("lvlcode", 0.5f, -0.5f, "", null, 2);
            float y = 0.7f;
            // The decrement comes before each use, so the five texts sit at y 0.62, 0.54, 0.46,
            // 0.38 and 0.30.
            foreach (var name in new[] { "Scorelevel", "Flipsscore", "Timebonus", "Totallevelscore", "Cash" }) Kit.Text(name, 0.5f, y -= 0.08f, "0");

            Kit.Obj("Leveltarget").AddComponent<Leveltarget>();
            // Only the tutorial scene gets TutorialCheck with its pop-up, arrow and character
            // textures.
            if (Application.loadedLevelName == "TutorialScene")
                Kit.Obj("TutorialCheck").With<TutorialCheck>(t =>
                {
                    t.MainPopUp = Gui("MainPopUp", 0.5f, 0.6f, null, 400, 200);
                    t.helpArrow = Gui("helpArrow", 0.5f, 0.4f, null, 80, 80);
                    t.humabnChar = Gui("humabnChar", 0.2f, 0.5f, null, 150, 250);
                    t.planess = Enumerable.Range(1, 3).Select(i => Kit.Obj("Plane" + i)).ToArray();
                    // Fourteen help textures, Help0..Help13, and four arrow textures,
                    // Arrow0..Arrow3.
                    t.allTextures = Enumerable.Range(0, 14).Select(i => new Texture2D { name = "Help" + i }).ToArray();
                    t.Arrowdirection = Enumerable.Range(0, 4).Select(i => new Texture2D { name = "Arrow" + i }).ToArray();
                });

            var cam = Kit.MainCamera(new Vector3(0, 0, -40), "Camera").gameObject;
            cam.AddComponent<AudioSource>();
            cam.AddComponent<MainCamera>();
            // The tuple assignment sets distance 20 and damping 3 in one step.
            cam.With<SmoothFollowCs>(f => (f.distance, f.damping) = (20, 3));
            cam.With<MainView>(v =>
            {
                v.isloaded = true;
                v.skybox = Enumerable.Range(1, 5).Select(i => new Material { name = "Skybox" + i }).ToArray();
                // Edit music comes first and ride music second.
                v.playareaSound = new[] { Kit.Clip("Editmusic"), Kit.Clip("Ridemusic") };
                v.testScene = new GUIStyle();
                v.deleteStyl = new GUIStyle();
            });
            cam.AddComponent<RTCameraController>();
        }

        [Scene("editor", "LEVEL1", "LEVEL2", "LEVEL3", "LEVEL4", "LEVEL5", "LEVEL6", "LEVEL7", "LEVEL8", "LEVEL9", "LEVEL10", "LEVEL11", "LEVEL12", "LEVEL13")]
        static void Level()
        {
            // Level reuses the editor's track and puts the finish at x 60, well before the track's
            // end at 150.
            Track();
            Finish(new Vector3(60, 0, 0));
            // The bike starts at y 0.5, the same height as the editor's Playerpos.
            Object.Instantiate(Resources.Load(Bike), new Vector3(0, 0.5f, 0), Quaternion.identity);
            Kit.MainCamera(new Vector3(0, 2, -20)).gameObject.With<SmoothFollowCs>(f => (f.distance, f.damping) = (20, 3));
            Kit.Obj("Leveltarget").AddComponent<Leveltarget>();
            // the complete screen's buttons wait right of the screen until it slides them in
            Gui("watchvideo", 0.4f, -0.5f);
            var complete = Kit.Obj("NewLvlComplete").With<NewLvlComplete>(c =>
            {
                (c.GuiSkinStyle, c.GuiSkinStyle2, c.GuiSkinStyle3) = (new GUISkin(), new GUISkin(), new GUISkin());
                // The board and all the buttons wait at x 1.5, right of the screen.
                c.Board = Gui("Board", 1.5f, 0.5f, null, 500, 400);
                c.share = Gui("Fb", 1.5f, 0.5f);
                c.createNewlevel = Gui("Createnew", 1.5f, 0.5f);
                c.Next = Gui("Next", 1.5f, 0.5f);
                c.reply = Gui("Replay", 1.5f, 0.5f);
                c.moregames = Gui("Moregames", 1.5f, 0.5f);
                c.home = Gui("Home", 1.5f, 0.5f);
            });
            // The complete screen's script starts disabled, after its fields are filled.
            complete.enabled = false;
        }
    }
}
