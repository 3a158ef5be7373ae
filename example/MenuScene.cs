/*
 * Builds the menu scene's hierarchy in code and wires its fields and click listeners. Node is the
 * building block. It walks a slash-separated path, reusing a child that already has the name and
 * creating any that is missing, so later paths through "Tabs" share one object. Load roots
 * everything at a new "Canvas" and often assigns one component to fields of CanvasController,
 * HeaderController and MenuWrapper at once. It also builds the GameOver and PlayScreen hierarchies
 * as prefabs outside the scene. DrawRow needs Load first, since it reads
 * canvasController.scrollRect and songs and calls menuWrapper.
 */
using AssemblyCSharp;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu scene as the scene file would load it: the GameObjects with the names the scripts'
/// Find calls spell, their components, the wired fields and each Button's onClick. The play
/// screen and its game-over screen are prefabs, out of the scene until instantiated.
/// </summary>
public class MenuScene
{
    public MenuWrapper menuWrapper;
    public CanvasController canvasController;
    public HeaderController header;
    public GoogleAnalyticsV3 analytics;
    public Button tabHome, tabMusic, tabSetting, retry;
    public GameObject playScreenPrefab, gameOverPrefab;

    // Finds or makes the objects along a path of names under parent (or at the root).
    public static GameObject Node(Transform parent, string path)
    {
        // Each segment descends one level. For "Tabs/Home" under MenuContent the first call
        // creates Tabs and Home, and "Tabs/Music" later finds that Tabs and adds only Music. Split
        // always yields at least one segment, so parent holds a real object at the return.
        foreach (var name in path.Split('/'))
        {
            // With no parent there is nothing to search, so a root segment is always created anew,
            // even if a root object of that name exists.
            var child = parent == null ? null : parent.Find(name);
            if (child == null)
            {
                child = new GameObject(name).transform;
                if (parent != null) child.SetParent(parent);
            }
            parent = child;
        }
        return parent.gameObject;
    }

    /// <summary>
    /// Adds a new component on every call, even when the object found already has one of type T.
    /// </summary>
    public static T Add<T>(Transform parent, string path) where T : Component, new()
    {
        return Node(parent, path).AddComponent<T>();
    }

    /// <summary>
    /// The object stays in the hierarchy but inactive, so the engine holds back its components'
    /// Awake and Start until it is activated.
    /// </summary>
    static GameObject Hidden(Transform parent, string path)
    {
        var go = Node(parent, path);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// The Image goes out for the caller to store as a toggle field; the Animator and Button share
    /// its object.
    /// </summary>
    static Button Tab(Transform parent, string name, out Image image)
    {
        image = Add<Image>(parent, name);
        image.gameObject.AddComponent<Animator>();
        return image.gameObject.AddComponent<Button>();
    }

    public static MenuScene Load()
    {
        var s = new MenuScene();
        var canvas = Node(null, "Canvas").transform;
        var mw = s.menuWrapper = canvas.gameObject.AddComponent<MenuWrapper>();
        var analyticsHelper = canvas.gameObject.AddComponent<GoogleAnalyticsHelper>();
        s.analytics = analyticsHelper.googleAnalytics = canvas.gameObject.AddComponent<GoogleAnalyticsV3>();

        var menu = Node(canvas, "MenuContent").transform;
        var cc = s.canvasController = menu.gameObject.AddComponent<CanvasController>();
        var h = s.header = Add<HeaderController>(menu, "Header");
        // One Text object serves the header, the canvas controller and the menu wrapper, so text
        // set through any of them is what the others read.
        h.numberDiamonds = cc.diamonds = mw.textDiamonds = Add<Text>(h.transform, "Diamonds");
        h.numberPoint = cc.score = mw.textNotes = Add<Text>(h.transform, "Points");
        h.animDiamonds = cc.diamondsAnim = h.numberDiamonds.gameObject.AddComponent<Animator>();
        h.animPoint = cc.notesAnim = h.numberPoint.gameObject.AddComponent<Animator>();
        cc.removeAds = Add<Button>(menu, "RemoveAds");
        // The cast holds because every GameObject's transform here is a RectTransform.
        cc.progressBar = (RectTransform)Hidden(menu, "ProgressBar").transform;
        Add<Image>(cc.progressBar, "Circle");
        Add<Text>(cc.progressBar, "Center/Progress");
        cc.stickySong = Node(menu, "StickySong");
        cc.panelHome = Node(menu, "PanelHome");
        cc.panelMusic = Hidden(menu, "PanelMusic");
        cc.panelSetting = Hidden(menu, "PanelSetting");
        cc.scrollRect = Add<LoopScrollRect>(menu, "List");
        cc.scrollbar = Add<Scrollbar>(menu, "Scrollbar");
        cc.dialogChangelog = Hidden(menu, "DialogChangelog");
        Add<Animator>(cc.dialogChangelog.AddComponent<DialogController>().transform, "Panel");
        mw.songText = Add<Text>(menu, "SongText");
        s.tabHome = Tab(menu, "Tabs/Home", out mw.toggleHome);
        s.tabMusic = Tab(menu, "Tabs/Music", out mw.toggleMusic);
        s.tabSetting = Tab(menu, "Tabs/Setting", out mw.toggleSetting);
        cc.toggleHome = mw.toggleHome;
        cc.toggleMusic = mw.toggleMusic;
        cc.toggleSetting = mw.toggleSetting;
        s.tabHome.onClick.AddListener(cc.showHome);
        s.tabMusic.onClick.AddListener(cc.showMusic);
        s.tabSetting.onClick.AddListener(cc.showSetting);

        mw.menuContent = menu.gameObject;
        mw.circleLoading = (RectTransform)Hidden(canvas, "CircleLoading").transform;
        Add<Text>(mw.circleLoading, "Center/Progress");
        Add<Text>(mw.circleLoading, "Center/Text");
        s.retry = Add<Button>(mw.circleLoading, "Button");
        s.retry.onClick.AddListener(mw.restartDownloading);
        mw.loading = (RectTransform)Hidden(canvas, "Loading").transform;
        // These textures carry only names; Program reads r.texture.name from a row's stars to tell
        // highlighted from normal.
        mw.starHighLight = new Texture2D { name = "starHighLight" };
        mw.starNormal = new Texture2D { name = "starNormal" };
        mw.crownHighlight = new Texture2D { name = "crownHighlight" };
        mw.crownNormal = new Texture2D { name = "crownNormal" };
        // GameOver is built first so PlayScreen can hold it in TestScript.gameOver. Since it is
        // not under PlayScreen, an instantiated copy of the play screen keeps pointing at this
        // same prefab.
        mw.playScenePrefab = s.playScreenPrefab = PlayScreen(s.gameOverPrefab = GameOver());
        return s;
    }

    static GameObject GameOver()
    {
        // Out of the scene roots and without a parent it is never active, so its pending Awake and
        // Start never run; only instantiated copies get them.
        var go = Engine.Prefab(new GameObject("GameOver"));
        var t = go.transform;
        var goc = go.AddComponent<GameOverController>();
        go.AddComponent<FMODUnity.StudioEventEmitter>();
        goc.songTitle = Add<Text>(t, "Title");
        goc.currentScoreText = Add<Text>(t, "CurrentScore");
        goc.bestScore = Add<Text>(t, "BestScore");
        goc.diamondStats = Add<Text>(t, "DiamondStats");
        goc.scoreStats = Add<Text>(t, "ScoreStats");
        goc.stars = Node(t, "Stars");
        goc.crowns = Node(t, "Crowns");
        for (int i = 1; i <= 3; i++)
        {
            Add<Animator>(t, "Stars/Star" + i);
            Add<Animator>(t, "Crowns/Crown" + i);
        }
        Add<Button>(t, "Replay").onClick.AddListener(goc.reload);
        Add<Button>(t, "Home").onClick.AddListener(goc.backToHome);
        Add<Button>(t, "Rate").onClick.AddListener(goc.share);
        Add<Button>(t, "Notes").onClick.AddListener(goc.playNotesClick);
        return go;
    }

    static GameObject PlayScreen(GameObject gameOver)
    {
        var go = Engine.Prefab(new GameObject("PlayScreen"));
        var ts = go.AddComponent<TestScript>();
        go.AddComponent<RectangleParent>();
        ts.gameOver = gameOver;
        var tiles = Add<RectangleControl>(go.transform, "Tiles").transform;
        for (int i = 0; i < 3; i++)
        {
            Add<Rectangle>(tiles, "Tile" + i).init(1f);
        }
        // textScore takes the GameObject holding the Text, not the Text component.
        ts.textScore = Add<Text>(go.transform, "Score").gameObject;
        ts.lines = Node(go.transform, "Lines");
        return go;
    }

    /// <summary>
    /// The list view's part: a row for the listed song at index, drawn by MenuWrapper.
    /// </summary>
    public RectTransform DrawRow(int index)
    {
        // Node reuses Row<index> and its children, so drawing an index twice adds a second set of
        // components and listeners to the same objects.
        var row = (RectTransform)Node(canvasController.scrollRect.transform, "Row" + index).transform;
        Hidden(row, "ItemLockedListPrefab");
        var item = Hidden(row, "ItemListPrefab").transform;
        Add<Text>(item, "TitlePanel/TitleText");
        Add<Text>(item, "Score");
        Add<Text>(item, "Number");
        for (int i = 1; i <= 3; i++)
        {
            Add<RawImage>(item, "Stars/Star" + i);
        }
        foreach (var name in new[] { "PlayButton", "PlayButtonCustomSpeed" })
        {
            var button = Add<Button>(item, "ButtonWrapper/" + name);
            button.gameObject.AddComponent<Animator>();
            // ButtonController sits three levels below the row (ButtonWrapper, ItemListPrefab,
            // row), which its transform.parent.parent.parent relies on.
            var controller = button.gameObject.AddComponent<ButtonController>();
            // Computed on each pass, so each listener captures its own flag: false for PlayButton
            // and true for PlayButtonCustomSpeed.
            bool customSpeed = name == "PlayButtonCustomSpeed";
            button.onClick.AddListener(() => controller.playSong(customSpeed));
        }
        // songs[index] throws for an index outside the list, such as -1 from a failed FindIndex.
        menuWrapper.instantiateNormalItem(index, canvasController.songs[index], row);
        return row;
    }
}
