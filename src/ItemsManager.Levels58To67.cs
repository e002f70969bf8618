/*
 * Builds the item layout for levels 58 through 67, one private method per level. Each method
 * spawns prefabs taken by index from the loads and constructions arrays, parents every copy under
 * currentItems, and then places the level's flag. The methods share no state beyond those three
 * fields and read nothing else, so they can run in any order. Calling one method twice spawns a
 * second full set of items, because nothing here clears currentItems first.
 */
using UnityEngine;

public partial class ItemsManager : MonoBehaviour
{
    /// <summary>
    /// Level 58 lays out six loads[2] objects, six constructions[6] rollers and twelve
    /// constructions[10] pieces, then moves the flag's first child. The Instantiate overload that
    /// takes a parent treats the given position as world space, and Quaternion.identity spawns each
    /// copy unrotated.
    /// </summary>
    private void SetItemsLevel58()
    {
        // The first three loads sit on the lower row at y -1.35. The last three sit at y 4.9, each
        // between a pair of constructions[10] pieces placed further down.
        Instantiate(loads[2], new Vector3(11.7f, -1.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(13.7f, -1.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(25f, -1.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(47.3f, 4.9f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(84.7f, 4.9f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(131.5f, 4.9f, 0f), Quaternion.identity, currentItems.transform);

        // The returned instance is kept so that its LoseTrigger child can be moved and, for
        // alternate rollers, the instance can be mirrored. The same variable is reused for every
        // roller in this method.
        GameObject roller = Instantiate(constructions[6], new Vector3(42.33f, 2.81f, 0f), Quaternion.identity, currentItems.transform);
        // GetComponentInChildren searches the instance and its descendants, so the prefab must
        // contain a LoseTrigger or this line throws a NullReferenceException. The offset is
        // relative to the trigger's own parent; with the root unmirrored, x 27 places the trigger
        // to the right of the roller.
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(59.73f, 2.81f, 0f), Quaternion.identity, currentItems.transform);
        // Setting x scale to -1 mirrors the roller horizontally. It also flips the world direction
        // of every child's local x offset, so it must happen before the trigger offset on the next
        // line is read as "left" or "right".
        roller.transform.localScale = new Vector3(-1f, 1f, 1f);
        // Under the mirrored parent, local x -14 lands to the right in world space, 14 units from
        // the roller if the trigger sits directly under the root. Unmirrored rollers use 27
        // instead, so the two kinds place their triggers at different distances.
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(-14f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(79.91f, 2.81f, 0f), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(97f, 2.81f, 0f), Quaternion.identity, currentItems.transform);
        roller.transform.localScale = new Vector3(-1f, 1f, 1f);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(-14f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(126.57f, 2.81f, 0f), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(143.67f, 2.81f, 0f), Quaternion.identity, currentItems.transform);
        roller.transform.localScale = new Vector3(-1f, 1f, 1f);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(-14f, -1f, 0f);

        // The constructions[10] pieces come in pairs 1.02 units apart at y 3.35, for example 46.68
        // and 47.7. The loads[2] at x 47.3 and y 4.9 falls between them, and the same holds for
        // 84.7 and for 131.5.
        Instantiate(constructions[10], new Vector3(46.68f, 3.35f, 0f), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(47.7f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(84.26f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(85.28f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(54.26f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(55.28f, 3.35f, 0f), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(91.56f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(92.58f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(138.32f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(139.34f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(130.95f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(131.97f, 3.35f, 0f), Quaternion.identity, currentItems.transform);
        // Levels 58 to 60 move only the flag's first child, relative to the flag. The flag's own
        // position stays at whatever it already was. GetChild(0) throws if the flag has no child.
        flag.transform.GetChild(0).localPosition = new Vector3(85.66f, 3.23f, 0f);
    }

    /// <summary>
    /// Level 59 places five loads[2] objects on the lower row, two constructions[11] platforms and
    /// five constructions[3] pieces. No rollers are used, so no LoseTrigger lookup happens here.
    /// </summary>
    private void SetItemsLevel59()
    {
        //----------------------LOADS---------------------//
        Instantiate(loads[2], new Vector3(11.4f, -1.35f, 0f), Quaternion.identity, currentItems.transform);
        // The first three loads are spaced 1.65 apart: 11.4, 13.05 and 14.7.
        Instantiate(loads[2], new Vector3(13.05f, -1.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(14.7f, -1.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(23.5f, -1.35f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(25.3f, -1.35f, 0f), Quaternion.identity, currentItems.transform);
        //-----------------------platforms-------------------//
        Instantiate(constructions[11], new Vector3(62.5f, .14f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(122.5f, .14f, 0f), Quaternion.identity, currentItems.transform);
        //----------------saws----------------------//
        Instantiate(constructions[3], new Vector3(44.6f, -1.93f, 0f), Quaternion.identity, currentItems.transform);
        // The constructions[3] pieces at y -1.93 come as two pairs, 44.6 with 55.9 and 104.3 with
        // 116.1, plus a single one at 166.
        Instantiate(constructions[3], new Vector3(55.9f, -1.93f, 0f), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[3], new Vector3(104.3f, -1.93f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(116.1f, -1.93f, 0f), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[3], new Vector3(166f, -1.93f, 0f), Quaternion.identity, currentItems.transform);
        // The flag child's local position is the same value used in levels 58 and 60.
        flag.transform.GetChild(0).localPosition = new Vector3(85.66f, 3.23f, 0f);
    }

    /// <summary>
    /// Level 60 repeats one pattern eight times. Each unit is a loads[2] at y 4.8, a roller at y
    /// 2.68 about five units to its left, and a pair of constructions[10] pieces that bracket the
    /// load.
    /// </summary>
    private void SetItemsLevel60()
    {
        //-- loads --//
        Instantiate(loads[2], new Vector3(37.7f, 4.8f, 0f), Quaternion.identity, currentItems.transform);
        // The loads are roughly 14 units apart from 37.7 to 106.8, then about 16 apart at 122.8
        // and 138.6. The rollers and pairs below follow the same spacing.
        Instantiate(loads[2], new Vector3(51.7f, 4.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(65.2f, 4.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(79.3f, 4.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(92.9f, 4.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(106.8f, 4.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(122.8f, 4.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(138.6f, 4.8f, 0f), Quaternion.identity, currentItems.transform);

        //-- arrows --//
        GameObject roller = Instantiate(constructions[6], new Vector3(32.67f, 2.68f, 0f), Quaternion.identity, currentItems.transform);
        // Every roller in this level keeps the default scale, so every trigger gets the unmirrored
        // offset of x 27. For the roller at 32.67 that points about 27 units to the right.
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(46.63f, 2.68f, 0f), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(60.34f, 2.68f, 0f), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(74.39f, 2.68f, 0f), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(88.09f, 2.68f, 0f), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(101.92f, 2.68f, 0f), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(117.94f, 2.68f, 0f), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        roller = Instantiate(constructions[6], new Vector3(133.75f, 2.68f, 0f), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27f, -1f, 0f);

        //-- saws -- //
        Instantiate(constructions[10], new Vector3(37.02f, 3.24f, 0f), Quaternion.identity, currentItems.transform);

        // Each pair is again 1.02 wide and contains the load above it. For example, 37.02 and
        // 38.04 bracket the load at 37.7.
        Instantiate(constructions[10], new Vector3(38.04f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(50.98f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(52f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(64.69f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(65.71f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(78.74f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(79.76f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(92.44f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(93.46f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(106.27f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(107.29f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(122.29f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(123.31f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(138.1f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(139.12f, 3.24f, 0f), Quaternion.identity, currentItems.transform);
        // The flag is handled the same way as in levels 58 and 59: only its first child moves, and
        // the flag itself does not.
        flag.transform.GetChild(0).localPosition = new Vector3(85.66f, 3.23f, 0f);
    }

    /// <summary>
    /// Level 61 mixes two load types, five constructions prefabs from four different indices, and
    /// places the flag itself.
    /// </summary>
    private void SetItemsLevel61()
    {
        Instantiate(loads[3], new Vector3(13.5f, -2.6f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[4], new Vector3(10f, -2.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[7], new Vector3(96.3f, .3f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[7], new Vector3(111.5f, .24f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(66.24f, 6.21f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[19], new Vector3(55.48f, -2.07f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(140.11f, -2.07f, 0f), Quaternion.identity, currentItems.transform);
        // From level 61 onward, the flag's own world position is set, and its first child is left
        // wherever the earlier levels put it. Here the flag stands at x 165.
        flag.transform.position = new Vector3(165, -2.15f, 0f);

    }

    /// <summary>
    /// Level 62 places three start-area loads, two loads[1] objects at y -3.9, two constructions[1]
    /// platforms at y 6.21, and one constructions[15].
    /// </summary>
    private void SetItemsLevel62()
    {
        Instantiate(loads[3], new Vector3(13.65f, -2.6f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(12.6f, -2.6f, 0f), Quaternion.identity, currentItems.transform);
        // loads[0] sits behind the two loads[3] objects: 9.5 against 12.6 and 13.65.
        Instantiate(loads[0], new Vector3(9.5f, -2.8f, 0f), Quaternion.identity, currentItems.transform);

        Instantiate(loads[1], new Vector3(87.7f, -3.9f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(93.3f, -3.9f, 0f), Quaternion.identity, currentItems.transform);
        //-------platforms-------------------//
        Instantiate(constructions[1], new Vector3(54.63f, 6.21f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(115.06f, 6.21f, 0f), Quaternion.identity, currentItems.transform);
        //-------saws--------------//
        Instantiate(constructions[15], new Vector3(87.63f, -3.22f, 0f), Quaternion.identity, currentItems.transform);
        // The constructions[15] above sits 0.68 units above the loads[1] at x 87.7, almost
        // directly over it.
        flag.transform.position = new Vector3(145, -2.19f, 0f);

    }

    /// <summary>
    /// Level 63 is the smallest in this range: four loads and the flag, with no constructions.
    /// </summary>
    private void SetItemsLevel63()
    {
        // The three loads[5] objects below are spaced 1.4 apart at 8.1, 9.5 and 10.9, and the
        // loads[0] is far ahead at 51.
        Instantiate(loads[0], new Vector3(51.00f, -3.2f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.9f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.5f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(8.1f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        // The flag's world position is set directly, so its first child keeps its previous local
        // offset.
        flag.transform.position = new Vector3(110, -2.63f, 0f);

    }

    /// <summary>
    /// Level 64 reuses level 63's three start loads and adds a small stack around x 128, two
    /// constructions[11] platforms and the flag at x 170.
    /// </summary>
    private void SetItemsLevel64()
    {
        Instantiate(loads[5], new Vector3(10.9f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.5f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(8.1f, -2.7f, 0f), Quaternion.identity, currentItems.transform);


        // loads[0] sits at x 128.4, between the two loads[1] columns below at 127.4 and 129.5.
        Instantiate(loads[0], new Vector3(128.4f, -.2f, 0f), Quaternion.identity, currentItems.transform);

        // Each column has two loads[1] objects 1.3 apart vertically, at y 0.8 and 2.1.
        Instantiate(loads[1], new Vector3(127.4f, .8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(127.4f, 2.1f, 0f), Quaternion.identity, currentItems.transform);

        Instantiate(loads[1], new Vector3(129.5f, .8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(129.5f, 2.1f, 0f), Quaternion.identity, currentItems.transform);
        //-------platforms---------//
        Instantiate(constructions[11], new Vector3(31f, -1.1f, 0f), Quaternion.identity, currentItems.transform);
        // The two platforms sit at different heights: y -1.1 at x 31 and y 0.7 at x 152.2.
        Instantiate(constructions[11], new Vector3(152.2f, .7f, 0f), Quaternion.identity, currentItems.transform);
        flag.transform.position = new Vector3(170f, -3.44f, 0f);

    }

    /// <summary>
    /// Level 65 starts with four loads[5] objects and adds mixed loads, two constructions[1]
    /// platforms and one constructions[7], with the flag furthest out at x 205.
    /// </summary>
    private void SetItemsLevel65()
    {
        // The four start loads are about 1.15 to 1.18 apart: 8.16, 9.34, 10.49 and 11.67. Levels
        // 66 and 67 reuse exactly these positions.
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        // The loads[3] at x 69.7 and the loads[4] at x 68.93 are one unit apart vertically, at y
        // -0.8 and -1.8.
        Instantiate(loads[3], new Vector3(69.7f, -0.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(191.7f, -2.1f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[4], new Vector3(68.93f, -1.8f, 0f), Quaternion.identity, currentItems.transform);
        //-------platforms-----------//
        Instantiate(constructions[1], new Vector3(58.57f, 6.28f, 0f), Quaternion.identity, currentItems.transform);
        // Unlike level 62, the two constructions[1] platforms here sit at different heights: y
        // 6.28 and 5.34.
        Instantiate(constructions[1], new Vector3(183.64f, 5.34f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[7], new Vector3(153.3f, -1.2f, 0f), Quaternion.identity, currentItems.transform);
        flag.transform.position = new Vector3(205f, -2.95f, 0f);

    }

    /// <summary>
    /// Level 66 uses the same four start loads, plus four loads[1] objects, two raised loads[2] on
    /// constructions[18] pieces, two constructions[15], two constructions[3] and the flag.
    /// </summary>
    private void SetItemsLevel66()
    {
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        // The loads[1] objects come in two groups on the ground row at y -3.2: 70.8 and 77.4, then
        // 160 and 165.
        Instantiate(loads[1], new Vector3(70.8f, -3.2f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(77.4f, -3.2f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(160f, -3.2f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(165f, -3.2f, 0f), Quaternion.identity, currentItems.transform);

        // These loads at y 3 line up with the two constructions[18] placed at y 2.15. The first
        // matches its x exactly at 111.4; the second, at 113.6, is 0.3 short of 113.9.
        Instantiate(loads[2], new Vector3(111.4f, 3f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(113.6f, 3f, 0f), Quaternion.identity, currentItems.transform);
        //---------platforms----------//
        Instantiate(constructions[18], new Vector3(111.4f, 2.15f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[18], new Vector3(113.9f, 2.15f, 0f), Quaternion.identity, currentItems.transform);
        //------------saws------------//
        Instantiate(constructions[15], new Vector3(71.48f, -2.6f, 0f), Quaternion.identity, currentItems.transform);

        // Each constructions[15] sits next to a loads[1] group: 71.48 near 70.8, and 159.29 near
        // 160.
        Instantiate(constructions[15], new Vector3(159.29f, -2.6f, 0f), Quaternion.identity, currentItems.transform);
        //--------saws---------------//
        Instantiate(constructions[3], new Vector3(107.6f, -3.56f, 0f), Quaternion.identity, currentItems.transform);
        // The two constructions[3] at y -3.56, at 107.6 and 117.6, bracket the raised pair around
        // x 111 to 114.
        Instantiate(constructions[3], new Vector3(117.6f, -3.56f, 0f), Quaternion.identity, currentItems.transform);
        // The flag's world position is set directly, so its first child keeps its previous local
        // offset.
        flag.transform.position = new Vector3(190, -1.87f, 0f);

    }

    /// <summary>
    /// Level 67 reuses the four start loads and adds one loads[0], one constructions[11] platform
    /// and one constructions[20], then places the flag.
    /// </summary>
    private void SetItemsLevel67()
    {
        // These are the same four positions used in levels 65 and 66.
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        //-------------------loads--------------------//
        Instantiate(loads[0], new Vector3(90.88f, -3.25f, 0f), Quaternion.identity, currentItems.transform);
        //-------------------platforms-------------//
        Instantiate(constructions[11], new Vector3(147f, -.4f, 0), Quaternion.identity, currentItems.transform);
        //--------------saws-------------//
        Instantiate(constructions[20], new Vector3(70.99f, -1.87f, 0f), Quaternion.identity, currentItems.transform);
        // The flag goes to x 170 in world space, and its first child keeps whatever local offset
        // it already had.
        flag.transform.position = new Vector3(170, -2.22f, 0f);

    }
}
