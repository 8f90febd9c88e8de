/*
 * Holds the level's UI objects and a static reference to the first instance whose Start runs;
 * levelFail_CompleteStatusEvent shows the complete or failed panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameplayScript_Handler : MonoBehaviour
{
    public Image parkingImage, spinnerImage;
    public GameObject fadeOut, fadeIn, rewardedAd, buttons, levelFailed, levelComplete;
    public static GameplayScript_Handler gsh;

    void Start()
    {
        if (gsh == null)
        {
            gsh = this;
        }
    }

    public void hideButtons()
    {
        buttons.SetActive(false);
    }

    public void levelFail_CompleteStatusEvent(bool complete)
    {
        (complete ? levelComplete : levelFailed).SetActive(true);
    }
}
