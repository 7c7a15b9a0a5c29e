// Plays the engine's part for one striker.
using System;
using System.Reflection;
using UnityEngine;

// Drives one Striker script frame by frame without the engine. It sets the script's private
// fields, replays drags from the arguments as mouse presses and moves the body by its velocity. It
// then sends edge triggers and Update, prints the state and slows the body, repeating until the
// striker stops and no drags remain.
const float halfSize = 5, friction = 10, frameTime = 0.02f;
var striker = new GameObject();
var body = striker.AddComponent<Rigidbody2D>();
var script = striker.AddComponent<Striker>();
var transform = script.GetComponent<Transform>();
transform.position = new Vector2(0, -4);
void Set(string field, object value) => typeof(Striker).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
Set("speed", 20f);
Set("resetPos", transform.position);
striker.SendMessage("Start");
void Enter(string tag) => striker.SendMessage("OnTriggerEnter2D", new GameObject { tag = tag }.AddComponent<Collider2D>());
do
{
    // A drag a frame.
    if (args.Length > 0)
    {
        // Every remaining argument is parsed, and the first four give the press x, y and the
        // release x, y.
        var drag = Array.ConvertAll(args, float.Parse);
        Input.mousePosition = new Vector2(drag[0], drag[1]);
        striker.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector2(drag[2], drag[3]);
        striker.SendMessage("OnMouseUp");
        args = args[4..];
    }
    var (p, v) = (transform.position += body.velocity * frameTime, body.velocity);
    // An edge is entered when past it and moving outward.
    if (p.x * Math.Sign(v.x) > halfSize)
    {
        Enter("VerticalBound");
    }
    if (p.y * Math.Sign(v.y) > halfSize)
    {
        Enter("HorizontalBound");
    }
    // Update runs after the move, so it sees this frame's position and any trigger just sent.
    striker.SendMessage("Update");
    (p, v) = (transform.position, body.velocity);
    Console.WriteLine($"position ({p.x:F2}, {p.y:F2}) velocity ({v.x:F2}, {v.y:F2})");
    // Friction, evenly to a standstill.
    body.velocity = v.normalized * Math.Max(0, v.magnitude - friction * frameTime);
}
while (body.velocity.magnitude > 0 || args.Length > 0);
