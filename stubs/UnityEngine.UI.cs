// Plain stand-in for Unity's UI: only the members called.
namespace UnityEngine.UI;

public class Text : Component { public string text = ""; }
public class InputField : Component { public string text = ""; public bool interactable = true; }
