// Stand-in for the Unity engine, which can't run here: only Debug.Log, written to standard output.
namespace UnityEngine
{
	public class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}
}
