// The start: plays the engine's part. It builds scene N (0 unless given), then runs one command a line from standard input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
	static Program()
	{
		// Set in the static constructor so that the hook is in place before Main runs, and before
		// a test's first call to Command or Find. Without it, Application.LoadLevel would clear
		// the scene and build nothing.
		Host.BuildScene = Scenes.Build;
	}

	public static void Main(string[] args)
	{
		// A first argument that is not a number throws here, outside Command's handlers, and ends
		// the run.
		Application.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	// The running scene's object of that name, hidden ones too.
	public static GameObject Find(string name) => Host.Objects.FirstOrDefault(o => o.name == name);

	public static void Command(string line)
	{
		// Repeated spaces give no empty words. An empty line gives no words at all, so w[0] throws
		// and the line is reported as unreadable.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w[0])
			{
				case "wait":
					// Runs whole frames of 0.02 s each: "wait 0.1" runs 5 frames and "wait 3.02"
					// runs 151. Scene time moves by 0.02 times Time.timeScale in each frame.
					for (int i = (int)Math.Round(float.Parse(w[1]) / 0.02f); i > 0; i--)
						Host.Frame(0.02f);
					break;
				case "key":
					Host.KeyDown(Enum.Parse<KeyCode>(w[1]));
					break;
				case "click":
					string[] tm = w[1].Split('.');
					// Takes the first component whose class name matches, searching every object
					// including hidden ones. If there is no match, or no public parameterless
					// method of that name, the line throws and is reported as unreadable.
					Component c = Host.Objects.SelectMany(o => o.GetComponents<Component>()).First(k => k.GetType().Name == tm[0]);
					c.GetType().GetMethod(tm[1], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes).Invoke(c, null);
					break;
				case "press":
					// Calls every pointer-down handler on the named object with an empty event. A
					// name that finds no object throws and is reported as unreadable.
					foreach (IPointerDownHandler h in Find(w[1]).GetComponents<Component>().OfType<IPointerDownHandler>())
						h.OnPointerDown(new PointerEventData());
					break;
				case "release":
					Host.MouseUp();
					break;
				case "put":
					Find(w[1]).transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
					break;
				case "show":
					GameObject s = Find(w[1]);
					UnityEngine.UI.Text t = s.GetComponent<UnityEngine.UI.Text>();
					Console.WriteLine($"{s.name} active={s.activeSelf} position={s.transform.position}" + (t != null ? $" text={t.text}" : ""));
					break;
				case "pref":
					// A value that parses as an integer is stored as an int and anything else as a
					// string, so "pref Sound on" stores the text.
					if (int.TryParse(w[2], out int n))
						PlayerPrefs.SetInt(w[1], n);
					else
						PlayerPrefs.SetString(w[1], w[2]);
					break;
				case "load":
					Application.LoadLevel(int.Parse(w[1]));
					break;
				default:
					throw new FormatException();
			}
		}
		catch (TargetInvocationException e)
		{
			// An exception thrown inside a clicked method arrives wrapped, so its inner exception
			// is printed to show the real cause.
			Console.WriteLine(e.InnerException);
		}
		catch (Exception)
		{
			Console.WriteLine("can't read: " + line);
		}
	}
}
