// Does the Unity player's part: builds the scene, then runs a frame of 0.1 s for each line of input.
using System;
using UnityEngine;

Scene scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null)
	Console.WriteLine(scene.Frame(line));

public class Scene
{
	/// <summary>
	/// Each component gets a GameObject of its own, so a SendMessage on one object reaches only
	/// that component.
	/// </summary>
	public SteeringWheel wheel = new GameObject().AddComponent<SteeringWheel>();
	public GearButtonInput pedal = new GameObject().AddComponent<GearButtonInput>();
	public CarControl car = new GameObject().AddComponent<CarControl>();
	public CameraSwitcher cameraTarget = new GameObject().AddComponent<CameraSwitcher>();
	public CamSmoothFollow cam = new GameObject().AddComponent<CamSmoothFollow>();
	private Component[] objects;

	public Scene()
	{
		Screen.width = 800;
		Screen.height = 480;
		// A fixed step makes each input line one 0.1 s frame, and the distances and turns the
		// tests expect rest on it.
		Time.deltaTime = 0.1f;
		Input.touches = new Touch[0];
		wheel.direksiyonTexture = new Texture2D();
		wheel.SteeringWheelRotatedListeners = new[] { car.gameObject };
		pedal.carcontrol = car;
		cam.target = cameraTarget.transform;
		cameraTarget.camSmoothFollow = cam;
		// This order is the order in which Send reaches them for each message: the wheel first,
		// the camera last.
		objects = new Component[] { wheel, pedal, car, cameraTarget, cam };
		Send("Start");
	}

	private void Send(string message)
	{
		foreach (Component o in objects)
			o.gameObject.SendMessage(message);
	}

	// A touch stays till the next touch line.
	public string Frame(string line)
	{
		// An empty line gives an empty w[0], which matches no case, so the line only advances a
		// frame; words are split on single spaces.
		string[] w = line.Trim().Split(' ');
		switch (w[0])
		{
			case "touch": Input.touches = new[] { new Touch { fingerId = int.Parse(w[1]), phase = Enum.Parse<TouchPhase>(w[2]), position = new Vector2(float.Parse(w[3]), float.Parse(w[4])) } }; break;
			case "down": pedal.ButonaTiklandi(); break;
			case "up": pedal.ButonBirakildi(); break;
			case "gear": pedal.vites(float.Parse(w[1])); break;
			case "camera": cameraTarget.cameradon(); break;
		}
		// LateUpdate goes out only after every Update, so the camera follows where its target
		// stands in this frame.
		Send("Update");
		Send("LateUpdate");
		Send("OnGUI");
		Transform c = car.transform, k = cam.transform;
		return $"wheel {wheel.EgimiAl():0.##} car {c.position.x:0.#} {c.position.z:0.#} heading {c.eulerAngles.y:0} camera {k.position.x:0.#} {k.position.z:0.#}";
	}
}
