// Stand-in for the ScoreFlash asset, which flashes a message on screen: here the message is printed.
public class ScoreFlash : UnityEngine.MonoBehaviour
{
    public static void Push(object message) => System.Console.WriteLine("ScoreFlash: " + message);
}
