/*
 * Counts the drop points reached. Each Activation unfreezes the player and shows the buttons, then
 * either turns on the next point or reports completion. It needs GameplayScript_Handler.gsh to be
 * set already.
 */
using UnityEngine;

public class LevelModel_Handler : MonoBehaviour
{
    int currentPoint = 0;
    public GameObject CurrentPlayer;
    public GameObject[] dropPoints;
    public static LevelModel_Handler lvl;

    void Start()
    {
        if (lvl == null)
        {
            lvl = this;
        }
    }

    public void Activation()
    {
        CurrentPlayer.GetComponent<Rigidbody>().isKinematic = false;
        GameplayScript_Handler.gsh.buttons.SetActive(true);
        // With two points, the first call activates dropPoints[1] and the second call completes
        // the level.
        currentPoint++;
        if (currentPoint < dropPoints.Length)
        {
            dropPoints[currentPoint].SetActive(true);
        }
        else
        {
            GameplayScript_Handler.gsh.levelFail_CompleteStatusEvent(true);
        }
    }
}
