/*
 * Each method lays out one level by cloning prefabs from the loads and constructions arrays at
 * fixed world positions and then moving the existing flag object to that level's end point. Every
 * clone uses Quaternion.identity and z = 0, so all of them sit unrotated in the 2D plane, and all
 * are parented under currentItems.transform to group them under one object. The flag is
 * repositioned, not instantiated, so the same object is reused from level to level. Each index
 * must be within its array, or the lookup throws IndexOutOfRangeException before anything is
 * spawned for that entry.
 */
using UnityEngine;

public partial class ItemsManager : MonoBehaviour
{
    /// <summary>
    /// Level 96 places five objects. The three constructions[17] copies share y = -1.69 and are
    /// spaced about 31 units apart: 84.59 - 53.4 = 31.19 and 115.3 - 84.59 = 30.71.
    /// </summary>
    void SetItemsLevel96()
    {
        Instantiate(loads[0], new Vector3(148.6f, -2, 0), Quaternion.identity, currentItems.transform);

        // The constructions[11] copy at x = 164.8 is the furthest object in this level, 15.2 units
        // short of the flag.
        Instantiate(constructions[11], new Vector3(164.8f, -1.05f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(53.4f, -1.69f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(84.59f, -1.69f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(115.3f, -1.69f, 0), Quaternion.identity, currentItems.transform);

        // The flag at x = 180 lies past every spawned object, so all of them come before it.
        flag.transform.position = new Vector3(180, -3.55f, 0);
    }

    /// <summary>
    /// Level 97 uses loads 5, 3, 0 and 1 and constructions[1].
    /// </summary>
    void SetItemsLevel97()
    {
        // These are four loads[5] copies in a short row at y = -2.65, with gaps of 1.4, 1.2 and
        // 1.5. Level 99 repeats the same four positions.
        Instantiate(loads[5], new Vector3(8, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.4f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.6f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(12.1f, -2.65f, 0), Quaternion.identity, currentItems.transform);

        // The two loads[3] copies share y = -1.7 and sit near the start and near the end of the
        // course.
        Instantiate(loads[3], new Vector3(38.9f, -1.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(169.8f, -1.7f, 0), Quaternion.identity, currentItems.transform);

        // Each loads[0] copy at y = -1.9 has loads[1] copies placed within about 1.2 units of it
        // on x. For example, 94.8 is paired with 95.3, 110.2 with 109.3, and 144.7 with both 143.5
        // and 145.5.
        Instantiate(loads[0], new Vector3(94.8f, -1.9f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[0], new Vector3(110.2f, -1.9f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[0], new Vector3(144.7f, -1.9f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[1], new Vector3(95.3f, -1, 0), Quaternion.identity, currentItems.transform);
        // This loads[1] copy is the only one at y = -3.2; the other four sit at y = -1.
        Instantiate(loads[1], new Vector3(102.6f, -3.2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(109.3f, -1, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(143.5f, -1, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(145.5f, -1, 0), Quaternion.identity, currentItems.transform);

        // Both constructions[1] copies are placed high, at y = 5.79, near the first loads[3]
        // (46.41 vs 38.9) and the second one (161.9 vs 169.8).
        Instantiate(constructions[1], new Vector3(46.41f, 5.79f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(161.9f, 5.79f, 0), Quaternion.identity, currentItems.transform);

        flag.transform.position = new Vector3(180, -1.66f, 0);
    }
    /// <summary>
    /// Level 98 builds a repeating pattern about every 36 units along x.
    /// </summary>
    void SetItemsLevel98()
    {
        // Four loads[2] copies sit at y = 3.6, roughly 36 units apart: 33.5, 69.8, 106.4 and
        // 142.1.
        Instantiate(loads[2], new Vector3(33.5f, 3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(69.8f, 3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(106.4f, 3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(142.1f, 3.6f, 0), Quaternion.identity, currentItems.transform);

        // This row is three loads[2] copies followed by one loads[5]. The loads[5] sits 0.05
        // lower, at y = -2.65, than the -2.6 used by the loads[2] copies.
        Instantiate(loads[2], new Vector3(7.8f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(9.42f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(11.02f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(12.55f, -2.65f, 0), Quaternion.identity, currentItems.transform);

        // The loads[5] copies are exactly 40 units apart on x. The first one uses y = -3.75, while
        // the other two use -3.7.
        Instantiate(loads[5], new Vector3(50, -3.75f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(90, -3.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(130, -3.7f, 0), Quaternion.identity, currentItems.transform);

        // There are seven constructions[6] copies at y = 1.57. After the first one, they come in
        // pairs 8.22 apart, for example 64.98 - 56.76 = 8.22.
        Instantiate(constructions[6], new Vector3(28.71f, 1.57f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(56.76f, 1.57f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(64.98f, 1.57f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(93.28f, 1.57f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(101.5f, 1.57f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(128.98f, 1.57f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(137.2f, 1.57f, 0), Quaternion.identity, currentItems.transform);

        // The constructions[10] copies come in pairs 1.07 apart at y = 2.1. The pairs at
        // 33.06/34.13, 69.33/70.4, 105.85/106.92 and 141.55/142.62 each bracket one of the raised
        // loads[2] copies (33.5, 69.8, 106.4 and 142.1).
        Instantiate(constructions[10], new Vector3(33.06f, 2.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(34.13f, 2.1f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(61.11f, 2.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(62.18f, 2.1f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(69.33f, 2.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(70.4f, 2.1f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(97.63f, 2.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(98.7f, 2.1f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(105.85f, 2.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(106.92f, 2.1f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(133.33f, 2.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(134.4f, 2.1f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(141.55f, 2.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(142.62f, 2.1f, 0), Quaternion.identity, currentItems.transform);

        // The flag at x = 160 is closer than in levels 96, 97 and 99.
        flag.transform.position = new Vector3(160, -3.55f, 0);
    }
    /// <summary>
    /// Level 99 reuses the opening row from level 97 and adds a row of loads[2] copies, each paired
    /// with a constructions[3] copy.
    /// </summary>
    void SetItemsLevel99()
    {
        Instantiate(loads[5], new Vector3(8, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.4f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.6f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(12.1f, -2.65f, 0), Quaternion.identity, currentItems.transform);

        // These five loads[2] copies at y = -3.7 are listed out of x order. That only affects
        // their sibling order under currentItems, because each Instantiate with a parent appends
        // the clone as the last child.
        Instantiate(loads[2], new Vector3(109.3f, -3.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(76.2f, -3.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(84.6f, -3.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(92.9f, -3.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(101.7f, -3.7f, 0), Quaternion.identity, currentItems.transform);

        // The two loads[1] copies sit at different heights: -0.55 at x = 172 and -3.1 at x =
        // 188.5.
        Instantiate(loads[1], new Vector3(172, -0.55f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(188.5f, -3.1f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[11], new Vector3(40, -1.55f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(125, -1.4f, 0), Quaternion.identity, currentItems.transform);

        // Each constructions[3] copy sits about 3.7 to 4.5 units before one of the loads[2] copies
        // on x. For example, 71.7 pairs with 76.2 and 105.6 pairs with 109.3.
        Instantiate(constructions[3], new Vector3(71.7f, -3.58f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(80.47f, -3.58f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(88.9f, -3.59f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(97.5f, -3.59f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(105.6f, -3.59f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[15], new Vector3(182.2f, -2.48f, 0), Quaternion.identity, currentItems.transform);

        // The flag at x = 210 is the furthest of the four levels, 21.5 units past the last
        // loads[1] copy.
        flag.transform.position = new Vector3(210, -2.02f, 0);
    }

}
