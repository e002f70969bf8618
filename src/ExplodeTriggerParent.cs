/*
 * Switches off a shared lose trigger on the second report from child ExplodeTrigger objects; the
 * first report only sets the flag.
 */
using UnityEngine;

public class ExplodeTriggerParent : MonoBehaviour
{
    public GameObject loseTrigger;
    bool exploded = false;

    public void CheckAndDestroyLoseTrigger()
    {
        if (!exploded)
            exploded = true;
        else
            loseTrigger.SetActive(false);
    }
}
