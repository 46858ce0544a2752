/// <summary>
/// Loads a scene by name after a fixed 0.3-second delay, run as a coroutine so the caller returns
/// at once.
/// </summary>
[System.Serializable]
public class SceneManager : UnityEngine.MonoBehaviour
{
    public virtual void LoadLevel(string lname)
    {
        this.StartCoroutine(this.WaitTime(0.3f, lname));
    }

    public virtual System.Collections.IEnumerator WaitTime(System.Single time, string lname)
    {
        yield return new UnityEngine.WaitForSeconds(time);
        UnityEngine.Application.LoadLevel(lname);
    }

    public virtual void Main()
    {
    }
}
