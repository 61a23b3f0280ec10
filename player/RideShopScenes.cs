// Scenes of the ride game after a ride and around it: the level complete screen, the bike and rider
// showrooms and the coin store. Each holds a ClickEventManager, through which its buttons act.
using UnityEngine;

namespace Player
{
    /// <summary>
    /// Builds object trees for ride-game scenes. Each method carries a Scene attribute naming
    /// "ride" and one or more scenes, creates its objects through Kit, and hands the created parts
    /// to the scene's component inside a With callback.
    /// </summary>
    static class RideShopScenes
    {
        /// <summary>
        /// Creates a text object with empty text and returns its GUIText. A null parent leaves it
        /// at the top level, as the showroom does.
        /// </summary>
        static GUIText Text(string name, float x, float y, Transform parent) => Kit.Text(name, x, y, "", parent).GetComponent<GUIText>();
        /// <summary>
        /// Every button gets the fixed 100 by 50 size. z defaults to 1, and pop-up buttons pass 5.
        /// </summary>
        static GUITexture Gui(string name, float x, float y, Transform parent = null, float z = 1) => Kit.Gui(name, x, y, 100, 50, parent, z).GetComponent<GUITexture>();

        /// <summary>A pop-up group with its buttons in a row, drawn above the screen.</summary>
        static GameObject PopUp(string name, params string[] buttons)
        {
            var popUp = Kit.Obj(name);
            // The buttons sit in one row at y 0.4, 0.1 apart from x 0.2, so the seven rate buttons
            // reach x 0.8.
            for (int i = 0; i < buttons.Length; i++) Gui(buttons[i], 0.2f + 0.1f * i, 0.4f, popUp.transform, 5);
            return popUp;
        }

        [Scene("ride", "LevelComplete")]
        static void LevelCompleteScene()
        {
            Kit.MainCamera(new Vector3(0, 0, -10));
            Kit.Obj("ClickEventManager").AddComponent<ClickEventManager>();
            // Parent of the screen's labels and buttons. Its object is also handed to
            // LevelComplete as allUielements.
            var ui = Kit.Obj("UIElements").transform;
            var intro = Kit.Obj("IntroBoard");
            Gui("BIKES", 0.5f, 0.3f, intro.transform);
            Gui("RETRY", 0.3f, 0.15f, ui);
            Gui("HOME", 0.5f, 0.15f, ui);
            var ratePopUp = PopUp("RatePopUp", "likeRate", "closeRating", "feedBack", "share", "rate", "cancel", "later");
            Kit.Obj("LevelComplete").With<LevelComplete>(l =>
            {
                l._yourTime = Text("YourTime", 0.5f, 0.7f, ui);
                // Best time, coin count and enemy count all start at the same spot, 0.5, 0.1.
                l._bestTime = Text("BestTime", 0.5f, 0.1f, ui);
                l._coinCount = Text("CoinCount", 0.5f, 0.1f, ui);
                l._enemyCount = Text("EnemyCount", 0.5f, 0.1f, ui);
                l._totalCoins = Text("TotalCoins", 0.8f, 0.9f, ui);
                l._nextLevel = Gui("NEXT LEVEL", 0.7f, 0.15f, ui);
                // The rate text is a child of the rate pop-up, so it is part of that group.
                l.rateDynamic = Text("RateText", 0.5f, 0.6f, ratePopUp.transform);
                l.ratePopUp = ratePopUp;
                l.ratePopUp1 = PopUp("RatePopUp1", "1to4", "5Star");
                l.getCoinPopUp = PopUp("GetCoinPopUp", "5StarforCoin", "NoCoin");
                l.introBoard = intro;
                l.allUielements = ui.gameObject;
            });
        }

        [Scene("ride", "BikeSelection", "CharacterSelection")]
        static void Showroom()
        {
            // One builder serves both showrooms. Any scene other than BikeSelection builds
            // characters.
            bool bike = Application.loadedLevelName == "BikeSelection";
            Kit.MainCamera(new Vector3(0, 1, -15));
            Kit.Obj("ClickEventManager").AddComponent<ClickEventManager>();
            Gui("GETCOINS", 0.9f, 0.9f);
            Gui("HOME", 0.1f, 0.9f);
            var spin = Kit.Obj("SpinParticle");
            spin.AddComponent<ParticleSystem>();
            var showroom = Kit.Obj("Showroom");
            var models = Kit.Obj("Models", showroom.transform).transform;
            showroom.AddComponent<PurchaseItem>();
            showroom.With<RotateObjectByUser>(r =>
            {
                r.bike = bike;
                // The three arrays of five share one index: slot i holds the model, its name image
                // and its power bar.
                r._items = new GameObject[5];
                r._names = new GameObject[5];
                r._powerBars = new GameObject[5];
                for (int i = 0; i < 5; i++)
                {
                    // Models are named Bike1 to Bike5 or Character1 to Character5, under Models.
                    r._items[i] = Kit.Obj((bike ? "Bike" : "Character") + (i + 1), models);
                    // Kit.Gui is called directly because these arrays hold GameObjects, not
                    // GUITextures.
                    r._names[i] = Kit.Gui("Name" + (i + 1), 0.5f, 0.85f);
                    r._powerBars[i] = Kit.Gui("PowerBar" + (i + 1), 0.8f, 0.6f);
                }
                r._next = Gui("NEXT_ITEM", 0.9f, 0.5f);
                r._prev = Gui("PREV_ITEM", 0.1f, 0.5f);
                r._buyItem = Gui("BUY BOTTON", 0.5f, 0.15f);
                // Buy and Select share the same spot.
                r._select = Gui("SELECT", 0.5f, 0.15f);
                r._selectSymbol = Gui("SelectedSymbol", 0.6f, 0.3f);
                r._lockSymbol = Kit.Gui("Lock", 0.5f, 0.5f);
                r._coinText = Text("CoinText", 0.75f, 0.9f, null);
                r._itemCost = Text("ItemCost", 0.5f, 0.25f, null);
                r.playBtn = Gui("PLAYFROMBIKESEL", 0.9f, 0.15f);
                r._particleEffect = Host.RegisterPrefab("SpinParticle", spin);
                // Character showrooms stop here, so the unlock-all button and the middle pop-up
                // stay unset.
                if (!bike) return;
                r.unlockAllSidePopUp = Gui("UnlockAllBikes", 0.1f, 0.3f);
                r.middlePopUp = PopUp("MiddlePopUp", "PopUpClose");
            });
        }

        [Scene("ride", "PurchaseStore")]
        static void PurchaseStore()
        {
            Kit.Obj("ClickEventManager").AddComponent<ClickEventManager>();
            Gui("HOME", 0.1f, 0.9f);
            Kit.MainCamera(new Vector3(0, 0, -10)).gameObject.With<PurchseStore>(s =>
            {
                s._packs = new GUITexture[6];
                s._frames = new GUITexture[3];
                s._buy = new GUITexture[6];
                for (int i = 0; i < 6; i++)
                {
                    // Packs form two rows of three at x 0.2, 0.5 and 0.8. Pack0 to Pack2 sit at y
                    // 0.405, and Pack3 to Pack5 at 1.4, above the screen. Example: i = 4 gives x
                    // 0.5, y 1.4.
                    s._packs[i] = Gui("Pack" + i, 0.2f + 0.3f * (i % 3), i < 3 ? 0.405f : 1.4f);
                    // All six buy buttons sit at y 0.15, so BUY0 and BUY3 share a spot.
                    s._buy[i] = Gui("BUY" + i, 0.2f + 0.3f * (i % 3), 0.15f);
                }
                // The frames use z 0, below the packs' default z 1, and sit at the first row's
                // places.
                for (int i = 0; i < 3; i++) s._frames[i] = Gui("Frame" + i, 0.2f + 0.3f * i, 0.405f, null, 0);
                s._next = Gui("NEXT_STOREITEM", 0.9f, 0.9f);
                s._back = Gui("PREV_STOREITEM", 0.1f, 0.8f);
            });
        }
    }
}
