using UnityEngine;

public class colidworkover : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision col)
    {
        // Any contact with the player, at any speed, ends the level as failed.
        if (col.gameObject.tag == "Player")
        {
            GameplayScript_Handler.gsh.levelFail_CompleteStatusEvent(false);
        }
    }

   
}
