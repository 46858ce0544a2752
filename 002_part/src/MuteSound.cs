[System.Serializable]
public class MuteSound : UnityEngine.MonoBehaviour
{
    public UnityEngine.Sprite[] SpSwap;

    public virtual void muteALL()
    {
        if (UnityEngine.AudioListener.volume != 0)
        {
            UnityEngine.AudioListener.volume = (System.Single)0;
            ((((UnityEngine.UI.Image)(this.GetComponent<UnityEngine.UI.Image>())))).sprite = this.SpSwap[0];
        }
        else
        {
            UnityEngine.AudioListener.volume = 0.5f;
            ((((UnityEngine.UI.Image)(this.GetComponent<UnityEngine.UI.Image>())))).sprite = this.SpSwap[1];
        }
    }

    public virtual void Update()
    {
        if (UnityEngine.AudioListener.volume != 0)
            ((((UnityEngine.UI.Image)(this.GetComponent<UnityEngine.UI.Image>())))).sprite = this.SpSwap[1];
        else
            ((((UnityEngine.UI.Image)(this.GetComponent<UnityEngine.UI.Image>())))).sprite = this.SpSwap[0];
    }

    public virtual void Main()
    {
    }
}
