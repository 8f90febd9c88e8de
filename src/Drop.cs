/*
 * Fills the shared parking gauge while the player stays in this trigger and resets it when the
 * player leaves. Once the gauge is full, it stages the drop-off: it hides the first child, shows
 * the passenger and camera, hides the buttons and freezes the player's body. It then runs a timed
 * fade that ends by calling LevelModel_Handler.lvl.Activation().
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class drop : MonoBehaviour
{
    bool parkingFillOnce= false;
    public GameObject dropPassenger;
    public GameObject Cam;
    public static drop dp;

    // Start is called before the first frame update
    void Start()
    {
        // Only the first instance to start becomes dp.
        if (dp == null)
        {
            dp = this;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            if (parkingFillOnce == false)
            {
                // Image clamps fillAmount to 1, so about 200 physics steps inside the trigger fill
                // it.
                GameplayScript_Handler.gsh.parkingImage.fillAmount += .005f;
            }
            if (GameplayScript_Handler.gsh.parkingImage.fillAmount == 1)
            {
                transform.GetChild(0).gameObject.SetActive(false);
                // Stops refilling, so the gauge stays at 0 after the reset below while the player
                // remains inside.
                parkingFillOnce = true;
                GameplayScript_Handler.gsh.fadeOut.SetActive(true);
                dropPassenger.SetActive(true);
                    Cam.SetActive(true);
                GameplayScript_Handler.gsh.hideButtons();
                    LevelModel_Handler.lvl.CurrentPlayer.GetComponent<Rigidbody>().isKinematic = true;
                GameplayScript_Handler.gsh.parkingImage.fillAmount = 0;
                    StartCoroutine(nextpoint());
            }
        }
    }
    
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            GameplayScript_Handler.gsh.parkingImage.fillAmount = 0;
        }
    }
    IEnumerator nextpoint()
    {
        // Three seconds under fadeOut, then fadeIn, then two 0.2 second gaps before the next point
        // activates.
        yield return new WaitForSeconds(3);
        GameplayScript_Handler.gsh.fadeOut.SetActive(false);
        GameplayScript_Handler.gsh.fadeIn.SetActive(true);
        yield return new WaitForSeconds(0.2f);
            dropPassenger.SetActive(false);
            Cam.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        LevelModel_Handler.lvl.Activation();
    }
}
