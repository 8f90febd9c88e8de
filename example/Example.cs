// The host's part: loads a level, runs frames and sends physics messages.
using UnityEngine;
using UnityEngine.UI;

public class Example
{
    public GameObject car, obstacle, parkedAt;
    public GameObject[] points;
    public GameplayScript_Handler gsh;
    public TimerScript timer;

    /// <summary>
    /// Clears the host's object and coroutine lists and both static instances, because Start only
    /// sets those statics when they are null. Without this, a second Example, such as the one each
    /// new test builds, would keep the previous scene's handlers.
    /// </summary>
    public Example()
    {
        Host.Clear();
        (GameplayScript_Handler.gsh, LevelModel_Handler.lvl) = (null, null);
        car = new GameObject { tag = "Player" };
        car.AddComponent<Collider>();
        car.AddComponent<Rigidbody>();
        (obstacle = new GameObject()).AddComponent<colidworkover>();
        gsh = new GameObject().AddComponent<GameplayScript_Handler>();
        (gsh.parkingImage, gsh.spinnerImage, gsh.buttons) = (new Image(), new Image(), new GameObject());
        (gsh.fadeOut, gsh.fadeIn, gsh.rewardedAd, gsh.levelFailed, gsh.levelComplete) = (Hidden(), Hidden(), Hidden(), Hidden(), Hidden());
        // Two drop points, each with one child and hidden dropPassenger and Cam objects. The
        // second starts inactive, since Activation turns on the next point by index.
        points = new[] { new GameObject(), new GameObject() };
        foreach (var point in points)
        {
            var d = point.AddComponent<drop>();
            point.transform.children.Add(new GameObject().transform);
            (d.dropPassenger, d.Cam) = (Hidden(), Hidden());
        }
        points[1].SetActive(false);
        var lvl = new GameObject().AddComponent<LevelModel_Handler>();
        (lvl.CurrentPlayer, lvl.dropPoints) = (car, points);
        (timer = new GameObject().AddComponent<TimerScript>()).timerText = new Text();
    }

    static GameObject Hidden() { var o = new GameObject(); o.SetActive(false); return o; }

    /// <summary>
    /// Each frame runs the host loop, then sends OnTriggerStay to the point the car is parked at,
    /// imitating a car that stays inside its trigger.
    /// </summary>
    public void Frames(int count, float deltaTime = 1 / 60f)
    {
        for (int i = 0; i < count; i++)
        {
            Host.Frame(deltaTime);
            parkedAt?.SendMessage("OnTriggerStay", car.GetComponent<Collider>());
        }
    }

    /// <summary>
    /// Sends OnTriggerExit to the previous point before switching; passing null drives the car away
    /// without parking again.
    /// </summary>
    public void Park(GameObject point)
    {
        parkedAt?.SendMessage("OnTriggerExit", car.GetComponent<Collider>());
        parkedAt = point;
    }

    public void Hit(GameObject other) => obstacle.SendMessage("OnCollisionEnter", new Collision { gameObject = other });

    static void Main() => new Example().Play();

    void Play()
    {
        foreach (var point in points)
        {
            var d = point.GetComponent<drop>();
            Park(point);
            void Say() => Console.WriteLine($"{timer.timerText.text} scene {d.Cam.activeSelf}, frozen {car.GetComponent<Rigidbody>().isKinematic}, next point on {points[1].activeSelf}, complete {gsh.levelComplete.activeSelf}");
            while (!d.Cam.activeSelf) Frames(1);
            Say();
            Frames(204);
            Say();
        }
    }
}
