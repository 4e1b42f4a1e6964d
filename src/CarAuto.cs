/*
 * Sets the UI controller's input to 1 on every frame, so that input is held fully on.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarAuto : MonoBehaviour
{
    public RCCUIController rcui;
    int i;

    void Update()
    {
        for (i = 1; i < 5; i++)
        {
            rcui.input = 1;
        }
    
         
    }
}
