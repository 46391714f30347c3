/*
 * Unity component that holds references for a bubble's UI elements and passes taps on to its boat
 * slot.
 */
using Firebase.Database;
using UnityEngine;
using UnityEngine.UI;

public class Bubble : MonoBehaviour
{
    public Canvas canvas;

    public bool active;

    public GameObject pool;


    public CanvasGroup relicNotification;
    public Image state;
    public Image state2;
    public Sprite[] stateSprites;
    public Sprite[] stateSprites2;
    public GameObject stateBubble;
    public BoatSlot slot;

    public long currentText = -1;

    public void Tap()
    {
        // A tap is ignored when no slot is assigned, and Unity's overloaded null check also treats
        // a destroyed slot as null.
        if(slot != null)
        {
            slot.CatPressed();
        }
    }
}
