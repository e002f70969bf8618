/*
 * A single-stage lift driven by Load objects entering and leaving the trigger. It uses the same
 * up, used and changePending scheme as the two-stage lift. Raising the lift disables loseTrigger,
 * and lowering it, directly or from InvokedBool, enables it again. When type is 1, every move also
 * sets the spikes animator to match the lift and enables loseTrigger2.
 */
using UnityEngine;

public class LiftLoadTrigger : MonoBehaviour
{
    /// <summary>
    /// Only the value 1 touches spikes and loseTrigger2. With any other value, those two fields are
    /// never read.
    /// </summary>
    public int type = 0;
    bool used = false;
    bool up = false;
    public Animator liftUp;
    public Animator liftRight;
    public Animator liftLeft;
    public Animator liftBase;
    public BoxCollider2D loseTrigger;
    public BoxCollider2D loseTrigger2;
    public Animator spikes;
    bool changePending;
    void OnTriggerEnter2D(Collider2D collider)
    {
        // A raise happens only when the 2-second block is over and the lift is not already wanted
        // up. Otherwise the else branch stores the change as pending.
        if (collider.tag == "Load" && !used && !up)
        {
            up = true;
            used = true;
            liftUp.SetBool("liftUp", true);
            liftRight.SetBool("liftUp", true);
            liftLeft.SetBool("liftUp", true);
            liftBase.SetBool("liftUp", true);

            GetComponent<Animator>().SetBool("liftUp", true);

            if (type == 1)
            {
                // loseTrigger2 is set to enabled on both raising and lowering.
                loseTrigger2.enabled = true;
                spikes.SetBool("liftUp", true);
            }
            // loseTrigger stays off while the lift is raised.
            loseTrigger.enabled = false;

            Invoke("InvokedBool", 2f);
        }
        else if (collider.tag == "Load")
        {
            up = true;
            changePending = true;
        }
    }
    void OnTriggerExit2D(Collider2D collider)
    {
        // A lower happens only outside the block and only when the lift was wanted up.
        if (collider.tag == "Load" && !used && up)
        {
            up = false;
            used = true;
            liftUp.SetBool("liftUp", false);
            liftRight.SetBool("liftUp", false);
            liftLeft.SetBool("liftUp", false);
            liftBase.SetBool("liftUp", false);

            GetComponent<Animator>().SetBool("liftUp", false);

            if (type == 1)
            {
                loseTrigger2.enabled = true;
                spikes.SetBool("liftUp", false);
            }
            loseTrigger.enabled = true;

            Invoke("InvokedBool", 2f);
        }
        else if (collider.tag == "Load")
        {
            up = false;
            changePending = true;
        }
    }

    /// <summary>
    /// Same 2-second lockout as the two-stage lift: an owed change in changePending is replayed here
    /// and reschedules itself.
    /// </summary>
    void InvokedBool()
    {
        // Clearing used first lets the !used tests below pass.
        used = false;
        // Example: a load enters at t = 0 and the lift rises. It leaves at t = 1, so the change is
        // pending. At t = 2, this branch lowers the lift and re-enables loseTrigger. At t = 4, the
        // next call finds nothing pending and stops rescheduling.
        if (!up && !used && changePending)
        {
            used = true;
            changePending = false;
            liftUp.SetBool("liftUp", false);
            liftRight.SetBool("liftUp", false);
            liftLeft.SetBool("liftUp", false);
            liftBase.SetBool("liftUp", false);
            loseTrigger.enabled = true;

            GetComponent<Animator>().SetBool("liftUp", false);
            if (type == 1)
            {
                loseTrigger2.enabled = true;
                spikes.SetBool("liftUp", false);
            }
            Invoke("InvokedBool", 2f);
        }
        else if (up && !used && changePending)
        {
            changePending = false;
            used = true;
            liftUp.SetBool("liftUp", true);
            liftRight.SetBool("liftUp", true);
            liftLeft.SetBool("liftUp", true);
            liftBase.SetBool("liftUp", true);
            loseTrigger.enabled = false;

            GetComponent<Animator>().SetBool("liftUp", true);
            if (type == 1)
            {
                loseTrigger2.enabled = true;
                spikes.SetBool("liftUp", true);
            }
            Invoke("InvokedBool", 2f);
        }
    }
}
