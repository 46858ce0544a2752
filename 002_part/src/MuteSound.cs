/// <summary>
/// Toggles global audio between silence and half volume while showing SpSwap[0] as muted and
/// SpSwap[1] as sounding on the attached UI Image. Update re-applies the sprite every frame, so
/// volume changes made elsewhere also show.
/// </summary>
[System.Serializable]
public class MuteSound : UnityEngine.MonoBehaviour
{
    public UnityEngine.Sprite[] SpSwap;

    public virtual void muteALL()
    {
        if (UnityEngine.AudioListener.volume != 0)
        {
            UnityEngine.AudioListener.volume = 0;
            this.GetComponent<UnityEngine.UI.Image>().sprite = this.SpSwap[0];
        }
        else
        {
            // Unmuting always restores 0.5, not whatever volume was set before muting.
            UnityEngine.AudioListener.volume = 0.5f;
            this.GetComponent<UnityEngine.UI.Image>().sprite = this.SpSwap[1];
        }
    }

    public virtual void Update()
    {
        if (UnityEngine.AudioListener.volume != 0)
            this.GetComponent<UnityEngine.UI.Image>().sprite = this.SpSwap[1];
        else
            this.GetComponent<UnityEngine.UI.Image>().sprite = this.SpSwap[0];
    }

    public virtual void Main()
    {
    }
}
