/*
 * On click, calls the method named by message on the target object, passing this object, then
 * plays a random button sound; an empty message sends nothing, but the sound still plays.
 */
using UnityEngine;

public class ButtonOnClick : UIButtonSound
{

    public GameObject target;

    public string message;

    void OnClick()
    {
        Send();
        SoundManager.Instance.PlaySoundByType(GameSoundType.ClickButton);
    }

    void Send()
    {
        if (string.IsNullOrEmpty(message)) 
        {
            return;
        }

        if (target == null)
        {
            target = gameObject;
        }

        //Call a function named "message" in any attached script
        target.SendMessage(message, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}
