// Stand-in for the Unity engine's UnityEvent, which a host wires as a scene would.
namespace UnityEngine.Events;

public delegate void UnityAction();

public class UnityEvent
{
    UnityAction calls;

    public void AddListener(UnityAction call) => calls += call;

    public void Invoke() => calls?.Invoke();
}
