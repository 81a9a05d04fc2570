// One level, built and wired as a Unity scene would be.
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;

public class Level
{
    System.Collections.Generic.List<GameObject> scene = new();
    public ActivatorPins pins;
    public DragDrop pin, hingedPin;
    public Attach part;
    public Count ball;
    public Collider2D body;
    public TriggerCount[] zones;
    public OnClickEvent textButton, quitButton;
    public Hoover hover;
    public OnClickGone hint;
    public MoveToObject rope;

    public Level()
    {
        Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
        var audio = Add<AudioManager>("Audio");
        audio.gameObject.tag = "Audio";
        // Fills each instance field declared on AudioManager itself: an AudioClip field gets a
        // clip named after the field, and any other field gets a new AudioSource on this object,
        // so logged sound lines carry those field names.
        foreach (var f in typeof(AudioManager).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            f.SetValue(audio, f.FieldType == typeof(AudioClip) ? new AudioClip { name = f.Name } : audio.gameObject.AddComponent<AudioSource>());
        }
        pins = Add<ActivatorPins>("Pins");
        // Parenting both pins to Pins puts them under its transform, where the stub's
        // GetComponentsInChildren finds them.
        pin = Add<DragDrop>("Pin", pins);
        pin.rb2D = pin.gameObject.AddComponent<Rigidbody2D>();
        hingedPin = Add<DragDrop>("Hinged pin", pins);
        hingedPin.rb2D = hingedPin.gameObject.AddComponent<Rigidbody2D>();
        // Only this pin gets a hinge; the tests expect it to gain velocity while the plain pin's
        // body moves to the mouse.
        hingedPin.hinge = hingedPin.gameObject.AddComponent<HingeJoint2D>();
        part = Add<Attach>("Part");
        part.rb2D = part.gameObject.AddComponent<Rigidbody2D>();
        var slot = Add<DropTriggerEvent>("Slot");
        part.targetPlace = slot.gameObject.AddComponent<Collider2D>();
        // Listeners run in the order added, so the log line comes before the pins are locked.
        slot.dropEvent.AddListener(Say("drop: part glued, pins locked"));
        slot.dropEvent.AddListener(pins.DeActivateAll);
        ball = Add<Count>("Ball");
        // Two, matching the two zones below; the test expects the win once both are entered.
        ball.maxcount = 2;
        ball.winEvent.AddListener(Say("win: part freed"));
        ball.winEvent.AddListener(part.Activate);
        body = ball.gameObject.AddComponent<Collider2D>();
        zones = new[] { Add<TriggerCount>("Zone A"), Add<TriggerCount>("Zone B") };
        var text = Add<TextPop>("Text");
        text.maxcount = 2;
        text.winEvent.AddListener(Say("text: well done"));
        textButton = Add<OnClickEvent>("Text button");
        textButton.OnMouseDownEvent.AddListener(text.Plus);
        hover = Add<Hoover>("Play button");
        hover.onenter.AddListener(Say("hover: in"));
        hover.onexit.AddListener(Say("hover: out"));
        hint = Add<OnClickGone>("Hint");
        hint.OnMouseDownEvent.AddListener(Say("hint: gone"));
        rope = Add<MoveToObject>("Rope");
        rope.Joint = rope.gameObject.AddComponent<Rigidbody2D>();
        // Hook is made outside Add, so it is not in scene and gets no Awake or Start; only its
        // position is used.
        rope.Place = new GameObject("Hook");
        rope.Place.transform.position = new Vector3(2, 1, 0);
        rope.speed = 1.5f;
        quitButton = Add<OnClickEvent>("Quit button");
        // Quit is added before the passes below, so it too receives Awake and Start.
        quitButton.OnMouseDownEvent.AddListener(quitButton.gameObject.AddComponent<Quit>().Quitgame);
        // Every Awake finishes before any Start, as in Unity; a behaviour lacking the method is
        // skipped.
        scene.ForEach(go => go.SendMessage("Awake"));
        scene.ForEach(go => go.SendMessage("Start"));
    }

    T Add<T>(string name, Component parent = null) where T : Component, new()
    {
        var go = new GameObject(name);
        go.transform.parent = parent?.transform;
        scene.Add(go);
        return go.AddComponent<T>();
    }

    static UnityAction Say(string text) => () => Debug.Log(text);

    /// <summary>
    /// A null value sends no argument, so the receiving method must then take none.
    /// </summary>
    public static void Send(Component to, string message, object value = null) => to.gameObject.SendMessage(message, value);
}
