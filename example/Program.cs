// Plays the engine's part for one level: builds it, then sends a fixed sequence of messages.
using UnityEngine;
using static Level;

// Exiting with 0 here means the final return 1 is reached only if the quit click does not raise
// quitting.
Application.quitting += () =>
{
    Debug.Log("quit");
    System.Environment.Exit(0);
};
var level = new Level();
// With the stub camera (800 by 600 pixels, size 5, at the origin) one world unit is 60 pixels, so
// this is world (1, 1).
Input.mousePosition = new Vector3(460, 360, 0);
Send(level.pin, "OnMouseDrag");
Send(level.hingedPin, "OnMouseDrag");
Send(level.pin, "OnMouseUpAsButton");
Debug.Log($"pin at {level.pin.rb2D.position}, hinged pin velocity {level.hingedPin.rb2D.velocity}");
foreach (var zone in level.zones)
{
    Send(zone, "OnTriggerEnter2D", level.body);
}
Send(level.zones[1], "OnTriggerExit2D", level.body);
// Screen x 280 maps to world (280 - 400) / 60 = -2, so this is world (-2, 1).
Input.mousePosition = new Vector3(280, 360, 0);
Send(level.part, "OnMouseDrag");
Send(level.part, "OnMouseUpAsButton");
Debug.Log($"part at {level.part.rb2D.position}");
Send(level.part, "OnTriggerStay2D", level.part.targetPlace);
Send(level.pin, "OnMouseDrag");
Debug.Log($"pin stays at {level.pin.rb2D.position}");
Send(level.hover, "OnMouseEnter");
Send(level.hover, "OnMouseExit");
Send(level.textButton, "OnMouseDown");
Send(level.textButton, "OnMouseDown");
Send(level.hint, "OnMouseDown");
for (int frame = 0; frame < 2; frame++)
{
    Send(level.rope, "Update");
    Debug.Log($"rope at {level.rope.Joint.position}");
}
Send(level.quitButton, "OnMouseDown");
return 1;
