/*
 * Marks an area that moves the tutorial forward when a collider with the expected tag enters it.
 * triggerNumber chooses both the tag and the TutorialManager method to call. Triggers 0, 1, 2 and
 * 5 each fire only once. Triggers 3 and 4 instead set or clear a condition flag as a Load enters
 * or leaves, and ask the manager to check whether both are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialTrigger : MonoBehaviour
{
    /// <summary>
    /// The valid values are 0 to 5. Any other number makes the trigger do nothing.
    /// </summary>
    public int triggerNumber;

    /// <summary>
    /// Once set, this flag keeps triggers 0, 1, 2 and 5 from calling their step a second time.
    /// </summary>
    bool triggerUsed;

    void OnTriggerEnter2D(Collider2D collider)
    {
        // Each branch tests both the tag and the number. For example, a Load entering trigger 0
        // matches no branch and is ignored.
        if(collider.tag == "Helicopter" && triggerNumber == 0 && !triggerUsed)
        {
            triggerUsed = true;

            // The manager is found through the parent chain, so the trigger must be a child of a
            // TutorialManager.
            GetComponentInParent<TutorialManager>().Step5Done();
        }
        else if(collider.tag == "Handler" && triggerNumber == 1 && !triggerUsed)
        {
            triggerUsed = true;

            GetComponentInParent<TutorialManager>().Step7Done();
        }
        else if(collider.tag == "Helicopter" && triggerNumber == 2 && !triggerUsed)
        {
            triggerUsed = true;

            GetComponentInParent<TutorialManager>().Step8Done();
        }
        else if (collider.tag == "Load" && triggerNumber == 3)
        {
            // Triggers 3 and 4 have no used-flag, so they react every time a Load enters.
            GetComponentInParent<TutorialManager>().condition1 = true;

            GetComponentInParent<TutorialManager>().CheckStep9Done();
        }
        else if (collider.tag == "Load" && triggerNumber == 4)
        {
            GetComponentInParent<TutorialManager>().condition2 = true;

            GetComponentInParent<TutorialManager>().CheckStep9Done();
        }
        else if(collider.tag == "Vehicle" && triggerNumber == 5 && !triggerUsed)
        {
            triggerUsed = true;

            GetComponentInParent<TutorialManager>().Step12Done();
        }
    }

    /// <summary>
    /// Exit clears the flag as soon as any Load leaves, so with two loads inside, one leaving
    /// resets it.
    /// </summary>
    void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.tag == "Load" && triggerNumber == 3)
        {
            GetComponentInParent<TutorialManager>().condition1 = false;
        }
        else if (collider.tag == "Load" && triggerNumber == 4)
        {
            GetComponentInParent<TutorialManager>().condition2 = false;
        }
    }
}
