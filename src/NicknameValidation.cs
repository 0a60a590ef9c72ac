/*
 * Opens the nickname error popup for any error type, first writing the length message into
 * ErrorText when the type is Length.
 */
using UnityEngine;
using UnityEngine.UI;

public class NicknameValidation : MonoBehaviour
{
    public enum ErrorType
    {
        Length
    }

    public Text ErrorText;
    public GameObject ErrorPopup;

    public void DisplayErrorPopup(ErrorType _type)
    {
        if (_type == ErrorType.Length)
        {
            ErrorText.text = "The name must be 3 to 25 characters";
        }
        ErrorPopup.SetActive(true);
    }
}
