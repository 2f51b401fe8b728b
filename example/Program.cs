// Does the host's part that Unity would do: builds the level that the scene would
// hold, runs frames and reads typed keys (see README.md), and prints what the player would see.
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// These stay null until LoadScene(0) runs the build lambda below, so nothing may touch them before
// that call.
GameObject player = null, camera = null, dialogue = null, end = null;
TextMeshProUGUI text = null;
RawImage gif = null;
SceneManager.buildList.Add(() =>
{
    dialogue = new("Dialogue");
    text = dialogue.AddComponent<TextMeshProUGUI>();
    gif = new GameObject("GIF").AddComponent<RawImage>();
    end = new("The End");
    // The end object starts inactive, so output lines carry no THE END until something activates
    // it.
    end.SetActive(false);
    player = new("PLAYER");
    player.AddComponent<Rigidbody>();
    player.AddComponent<Collider>();
    player.AddComponent<BallMove>();
    player.AddComponent<WillemDaOrb>().text = text;
    camera = new("Main Camera");
    camera.transform.position = new(0, 10, -10);
    camera.AddComponent<Camera>();
    camera.AddComponent<CameraFollow>().target = player;
    Trigger("Sign", "Roll on.");
    var final = Trigger("End", "The end is near.").AddComponent<FINAL>();
    final.GIF = gif;
    final.endtext = end;
    final.toHide = dialogue;
});
SceneManager.LoadScene(0);

string line;
// Each input line is one command: a key name with a frame count, "air" with a frame count, or
// "enter" with a trigger name.
while (Application.isPlaying && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    // Held keys are cleared on every line, so a key stays down only for that command's frames.
    Input.held.Clear();
    if (Enum.TryParse(words[0], out KeyCode key))
        Input.held.Add(key);
    if (words[0] == "enter")
    {
        // Entering sends OnTriggerEnter both ways, player first, then runs exactly one frame.
        var trigger = GameObject.scene.Find(o => o.name == words[1]);
        player.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
        trigger.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
    }
    // For example, "W 30" holds W for 30 frames.
    for (int frames = words[0] == "enter" ? 1 : int.Parse(words[1]); frames > 0; frames--)
    {
        Engine.Frame();
        // Every command but "air" sends OnCollisionStay to the player after each frame.
        if (words[0] != "air")
            player.SendMessage("OnCollisionStay", new Collision());
    }
    Console.Write($"ball {player.transform.position} camera {camera.transform.position} size {Camera.main.orthographicSize:F1} alpha {gif.color.a:F2}");
    if (dialogue.activeSelf && text.text != null)
        Console.Write(" " + text.text);
    Console.WriteLine(end.activeSelf ? " THE END" : "");
}

// Enter commands find these objects by the name given here.
GameObject Trigger(string name, string say)
{
    var trigger = new GameObject(name);
    trigger.AddComponent<Collider>();
    trigger.AddComponent<Say>().text = say;
    return trigger;
}
