// Stand-in for the shooter kit's bullet and hit receiver (outside code that no registry serves): only
// the members the game's scripts call. The kit's hit sound is printed, as there is no audio here.
using UnityEngine;

public class AS_Bullet : MonoBehaviour { }

public class AS_BulletHiter : MonoBehaviour
{
    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) { }

    public void AddAudio(Vector3 point) => System.Console.WriteLine("hit sound at " + point);
}
