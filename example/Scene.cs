// The Unity host's part, which the scene file and the engine do in the game: builds the scene in code,
// wires the buttons, plays the player's commands and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public const float FrameTime = 1f / 60; // a frame at Unity's usual 60 per second

    /// <summary>
    /// Every object made through Add, in creation order; Show walks this list, so the screen prints
    /// objects in this order and never shows an object made any other way.
    /// </summary>
    private List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Kept as fields because Play presses these buttons and Show reads the coin's sprite and the
    /// camera's size long after the constructor ends.
    /// </summary>
    private GameObject camera, makePizza, coin, rickButton, generalButton, questButton, buyButton;
    private PurchaseLog purchaseLog;
    private AutoPizza autoPizza;
    private MainButtonClick mainButtonClick;
    private SellPizza sellPizza;
    private GlobalRick globalRick;
    private GlobalGeneral globalGeneral;
    private CooksAssistant cooksAssistant;
    /// <summary>
    /// Public so a test can call its PointerEnter directly, outside any command.
    /// </summary>
    public Tooltip tooltip;
    /// <summary>
    /// The exit action of the current hover, run before the next hover's enter so only one hover is
    /// in effect at a time; "leave" stores null, so a following hover runs no exit.
    /// </summary>
    private Action hoveredExit;

    public Scene()
    {
        // Set before the first frame, so any Start that reads Screen sees 1280 by 720.
        Screen.width = 1280;
        Screen.height = 720;

        // The camera's orthographic size is printed on the last line of Show.
        camera = Add("Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraScale>();

        makePizza = Add("MakePizza", typeof(Button), typeof(Animation));
        coin = Add("Coin", typeof(Button), typeof(Animation), typeof(Image));
        GameObject pizzas = Add("Pizzas", typeof(Text));
        GameObject pizzaStats = Add("PizzaStats", typeof(Text));
        GameObject gp = Add("Gp", typeof(Text));
        GameObject level = Add("Level", typeof(Text));
        GameObject status = Add("Status", typeof(Text), typeof(Animation));
        GameObject pizzaDamage = Add("PizzaDamage", typeof(Text), typeof(Animation));
        GameObject shopPanel = Add("ShopPanel");
        buyButton = Add("BuyX", typeof(Text), typeof(Button));
        rickButton = Add("RickServant", typeof(Text), typeof(Button));
        GameObject rickStats = Add("RickStats", typeof(Text));
        generalButton = Add("GeneralStore", typeof(Text), typeof(Button));
        GameObject generalStats = Add("GeneralStats", typeof(Text));
        questButton = Add("CooksAssistant", typeof(Text), typeof(Button));
        GameObject questStats = Add("CooksAssistantStats", typeof(Text));
        GameObject toolTip = Add("Tooltip", typeof(Text), typeof(Animation));
        GameObject toolTipFrame = Add("TooltipFrame");
        // A child's position is its parent's position plus localPosition, so the frame follows the
        // text; the frame has no Text, so Show never lists it.
        toolTipFrame.transform.parent = toolTip.transform;
        toolTipFrame.transform.localPosition = new Vector3(300, 0, 0); // the frame's width, to the text's right
        // Show lists only active objects, so both stats lines stay off the screen until something
        // calls SetActive(true) on them.
        rickStats.SetActive(false);
        generalStats.SetActive(false);

        GameObject game = Add("Game");
        game.AddComponent<AudioSource>();
        purchaseLog = game.AddComponent<PurchaseLog>(); // before AutoPizza, whose Start reads PurchaseLog.buyX
        purchaseLog.autoRick = rickStats;
        purchaseLog.autoGeneral = generalStats;
        purchaseLog.buyXButton = buyButton;
        purchaseLog.playSound = game.GetComponent<AudioSource>();

        // Each script after those whose values it reads in the same frame.
        game.AddComponent<AutoSell>();
        // All the scripts sit on the one "game" object, and RunFrame calls Start and Update in the
        // order AddComponent registered them, which is why the order below matters.
        game.AddComponent<GlobalGp>().GpDisplay = gp;

        autoPizza = game.AddComponent<AutoPizza>();
        autoPizza.rickButton = rickButton;
        // One object carries both Button and Text, so the same object serves as both.
        autoPizza.rickText = rickButton;
        autoPizza.rickStats = rickStats;
        autoPizza.toolTipText = toolTip;

        GlobalPizzas globalPizzas = game.AddComponent<GlobalPizzas>();
        globalPizzas.PizzaDisplay = pizzas;
        globalPizzas.PizzaStats = pizzaStats;

        GlobalXp globalXp = game.AddComponent<GlobalXp>();
        globalXp.statusBox = status;
        globalXp.LvlText = level;

        globalRick = game.AddComponent<GlobalRick>();
        globalRick.toolTipText = toolTip;

        globalGeneral = game.AddComponent<GlobalGeneral>();
        globalGeneral.realButton = generalButton;
        globalGeneral.realText = generalButton;
        globalGeneral.GeneralStats = generalStats;
        globalGeneral.toolTipText = toolTip;

        cooksAssistant = game.AddComponent<CooksAssistant>();
        cooksAssistant.realButton = questButton;
        cooksAssistant.realText = questButton;
        cooksAssistant.cooksAssistantStats = questStats;
        cooksAssistant.toolTipText = toolTip;
        cooksAssistant.statusBox = status;

        sellPizza = game.AddComponent<SellPizza>();
        sellPizza.statusBox = status;
        sellPizza.sellPizza = coin;
        // Each Sprite field gets a blank Sprite named after the field, so Show can print which
        // picture the coin holds, for example "coin1".
        foreach (var field in typeof(SellPizza).GetFields().Where(f => f.FieldType == typeof(Sprite)))
            field.SetValue(sellPizza, new Sprite { name = field.Name });

        mainButtonClick = game.AddComponent<MainButtonClick>();
        mainButtonClick.textBox = pizzas;
        mainButtonClick.makePizza = makePizza;
        mainButtonClick.pizzaDamageText = pizzaDamage;
        mainButtonClick.mainCamera = camera;

        tooltip = game.AddComponent<Tooltip>();
        tooltip.toolTipText = toolTip;
        tooltip.toolTipTextFrame = toolTipFrame;
        tooltip.shopPanel = shopPanel;
        tooltip.mainCamera = camera;

        Frames(1); // the scene's first frame: every Start, then the first Update
    }

    /// <summary>
    /// AddComponent is generic with a new() constraint, so a Type known only at run time goes
    /// through MakeGenericMethod; a type that is not a Component with a public parameterless
    /// constructor makes that call throw.
    /// </summary>
    private GameObject Add(string name, params Type[] components)
    {
        GameObject gameObject = new GameObject(name);
        foreach (Type type in components)
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(gameObject, null);
        objects.Add(gameObject);
        return gameObject;
    }

    /// <summary>
    /// Zero or a negative count runs no frame at all, which is what "wait 0" gives.
    /// </summary>
    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            MonoBehaviour.RunFrame(FrameTime);
    }

    // A click: the button acts only while it is lit, as in Unity.
    private void Press(GameObject button, Action click)
    {
        // Set even when the button is unlit; RunFrame clears it at the end of each frame, so the
        // press is seen during the one frame that Play runs after the command.
        Input.mouseButtonDown = true;
        if (button.GetComponent<Button>().interactable)
            click();
    }

    private void Hover(Action enter, Action exit)
    {
        hoveredExit?.Invoke();
        hoveredExit = exit;
        enter();
    }

    // Plays one command, then one frame (or N seconds of frames for wait N); false when the command is not known.
    public bool Play(string line)
    {
        // Repeated spaces are dropped, and an empty line leaves no words, so FirstOrDefault gives
        // null and the switch falls to default.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Invariant culture makes "0.5" parse the same on every machine; a missing word throws
        // IndexOutOfRangeException and a bad number throws FormatException, both caught below.
        float Number(int index) => float.Parse(words[index], CultureInfo.InvariantCulture);
        int frames = 1;
        try
        {
            switch (words.FirstOrDefault())
            {
                // Down and up in one call make a full click inside a single command.
                case "pizza": Press(makePizza, () => { mainButtonClick.PointerDown(); mainButtonClick.PointerUp(); }); break;
                case "sell": Press(coin, () => { sellPizza.PointerDown(); sellPizza.PointerUp(); }); break;
                // The Rick is bought first, then the price on the button is recalculated for the
                // current buy amount.
                case "rick": Press(rickButton, () => { purchaseLog.StartAutoRick(); autoPizza.buttonCalcBuyX(); }); break;
                case "general": Press(generalButton, purchaseLog.StartAutoGeneral); break;
                case "quest": Press(questButton, purchaseLog.StartCooksAssistant); break;
                case "buyx": Press(buyButton, () => { purchaseLog.cycleBuyX(); autoPizza.buttonCalcBuyX(); }); break;
                // "hover" with no second word throws on words[1] and is caught as unknown; an
                // unlisted name falls through to default.
                case "hover" when words[1] == "rick": Hover(globalRick.PointerEnter, globalRick.PointerExit); break;
                case "hover" when words[1] == "general": Hover(globalGeneral.PointerEnter, globalGeneral.PointerExit); break;
                case "hover" when words[1] == "quest": Hover(cooksAssistant.PointerEnter, cooksAssistant.PointerExit); break;
                case "leave": Hover(tooltip.PointerEnter, null); break; // off the button, onto the shop panel
                case "move": Input.mousePosition = new Vector3(Number(1), Number(2), 0); break;
                // For example, wait 3 gives 3 ÷ (1/60) ≈ 179.99999, which rounds to 180 frames; a
                // negative wait gives a negative count and so no frames.
                case "wait": frames = (int)Math.Round(Number(1) / FrameTime); break;
                // The casts drop any fraction, so 594.9 becomes 594.
                case "screen": Screen.width = (int)Number(1); Screen.height = (int)Number(2); break;
                default: return false;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            return false;
        }
        // Reached only for a known command; an unknown one returns before this and runs no frame.
        Frames(frames);
        return true;
    }

    public string Show()
    {
        StringBuilder screen = new StringBuilder();
        // Hidden objects and objects without Text are skipped, so a line is absent rather than
        // empty.
        foreach (GameObject shown in objects.Where(o => o.activeSelf && o.GetComponent<Text>() != null))
        {
            Text text = shown.GetComponent<Text>();
            // The first public static FontScript field, in the order GetFields returns them, that
            // holds a Color32 equal to the text's colour gives the name; "plain" when none
            // matches.
            string colour = typeof(FontScript).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => f.GetValue(null) is Color32 c && c.Equals(text.color))?.Name ?? "plain";
            Vector3 at = shown.transform.position;
            // An object at (0, 0) prints no place, so only moved objects such as the damage text
            // show "at".
            string place = at.x == 0 && at.y == 0 ? "" : $" at ({at.x}, {at.y})";
            // Line breaks inside the text become spaces, so each object stays on one screen line;
            // empty text leaves the line ending right after the colon.
            screen.AppendLine($"{shown.name} ({colour}){place}: {text.text.Replace(Environment.NewLine, " ")}");
        }
        // Objects with an interactable Button, in creation order; this is the same check Press
        // makes before clicking.
        screen.AppendLine("Lit: " + string.Join(", ", objects.Where(o => o.GetComponent<Button>()?.interactable == true).Select(o => o.name)));
        // A coin without a sprite prints nothing after "Coin:".
        screen.AppendLine($"Coin: {coin.GetComponent<Image>().sprite?.name}, camera size: {camera.GetComponent<Camera>().orthographicSize}");
        return screen.ToString();
    }
}
