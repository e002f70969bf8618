/*
 * Drives a lift's four animators and this object's own animator from Load objects entering and
 * leaving the trigger. The liftUp1 and liftUp2 parameters select between two raised stages. The
 * flag up tracks whether a load currently wants the lift raised. The flag used blocks new moves
 * for 2 seconds after each move. The flag changePending records an entry or exit that arrived
 * during that block, so InvokedBool can apply it afterwards.
 */
using UnityEngine;

public class Lift2xLoadTrigger : MonoBehaviour
{
    bool used = false;
    bool up = false;
    public Animator liftUp;
    public Animator liftRight;
    public Animator liftLeft;
    public Animator liftBase;
    bool changePending;
    void OnTriggerEnter2D(Collider2D collider)
    {
        // Raises the lift to stage 1 only when liftUp1 is clear, no move is running, the lift is
        // not already wanted up, and this object's animator reports that it is lowered.
        if(collider.tag == "Load" && !liftUp.GetBool("liftUp1") && !used && !up && !GetComponent<Animator>().GetBool("liftUp"))
        {
            up = true;
            used = true;
            liftUp.SetBool("liftUp1", true);
            liftRight.SetBool("liftUp1", true);
            liftLeft.SetBool("liftUp1", true);
            liftBase.SetBool("liftUp", true);

            GetComponent<Animator>().SetBool("liftUp", true);

            // Invoke looks the method up by its name string, so renaming InvokedBool without
            // updating these strings means used is never cleared.
            Invoke("InvokedBool", 2f);
        }
        else if (collider.tag == "Load" && liftUp.GetBool("liftUp1") && !used && !up && !GetComponent<Animator>().GetBool("liftUp"))
        {
            up = true;
            used = true;
            liftUp.SetBool("liftUp2", true);
            liftRight.SetBool("liftUp2", true);
            liftLeft.SetBool("liftUp2", true);
            liftBase.SetBool("liftUp", true);

            GetComponent<Animator>().SetBool("liftUp", true);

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
        if (collider.tag == "Load" && !used && up && !liftUp.GetBool("liftUp2"))
        {
            up = false;
            used = true;
            liftUp.SetBool("liftUp1", false);
            liftRight.SetBool("liftUp1", false);
            liftLeft.SetBool("liftUp1", false);
            liftBase.SetBool("liftUp", false);

            GetComponent<Animator>().SetBool("liftUp", false);

            Invoke("InvokedBool", 2f);
        }
        else if (collider.tag == "Load" && !used && up && liftUp.GetBool("liftUp2"))
        {
            up = false;
            used = true;
            liftUp.SetBool("liftUp2", false);
            liftRight.SetBool("liftUp2", false);
            liftLeft.SetBool("liftUp2", false);
            liftBase.SetBool("liftUp", false);

            GetComponent<Animator>().SetBool("liftUp", false);

            Invoke("InvokedBool", 2f);
        }
        else if (collider.tag == "Load")
        {
            up = false;
            changePending = true;
        }
    }

    /// <summary>
    /// Runs 2 seconds after each move and replays any owed change stored in changePending, then
    /// schedules itself again while changes keep coming.
    /// </summary>
    void InvokedBool()
    {
        // The block is cleared before the checks below, because each branch requires !used.
        used = false;
        // A pending lower from stage 1 applies only while this object's animator still shows the
        // lift raised.
        if (!up && !used && changePending && !liftUp.GetBool("liftUp2") && GetComponent<Animator>().GetBool("liftUp"))
        {
            used = true;
            changePending = false;
            liftUp.SetBool("liftUp1", false);
            liftRight.SetBool("liftUp1", false);
            liftLeft.SetBool("liftUp1", false);
            liftBase.SetBool("liftUp", false);

            GetComponent<Animator>().SetBool("liftUp", false);
            Invoke("InvokedBool", 2f);
        }
        else if (!up && !used && changePending && liftUp.GetBool("liftUp2") && GetComponent<Animator>().GetBool("liftUp"))
        {
            used = true;
            changePending = false;
            liftUp.SetBool("liftUp2", false);
            liftRight.SetBool("liftUp2", false);
            liftLeft.SetBool("liftUp2", false);
            liftBase.SetBool("liftUp", false);

            GetComponent<Animator>().SetBool("liftUp", false);
            Invoke("InvokedBool", 2f);
        }
        else if (up && !used && changePending && !liftUp.GetBool("liftUp1"))
        {
            changePending = false;
            used = true;
            liftUp.SetBool("liftUp1", true);
            liftRight.SetBool("liftUp1", true);
            liftLeft.SetBool("liftUp1", true);
            liftBase.SetBool("liftUp", true);

            GetComponent<Animator>().SetBool("liftUp", true);
            Invoke("InvokedBool", 2f);
        }
        else if (up && !used && changePending && liftUp.GetBool("liftUp1") && !GetComponent<Animator>().GetBool("liftUp"))
        {
            changePending = false;
            used = true;
            liftUp.SetBool("liftUp2", true);
            liftRight.SetBool("liftUp2", true);
            liftLeft.SetBool("liftUp2", true);
            liftBase.SetBool("liftUp", true);

            GetComponent<Animator>().SetBool("liftUp", true);
            Invoke("InvokedBool", 2f);
        }
    }
}
