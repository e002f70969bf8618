/*
 * Builds the item layout for levels 77 to 85 of the ItemsManager behaviour. Each method clones
 * prefabs from the loads and constructions arrays at fixed world coordinates. Every clone gets
 * identity rotation and z = 0, and is parented under currentItems.transform, so one level's
 * objects sit under a single parent. Each method then moves the existing flag object to a fixed
 * spot instead of creating a new one. Before any of these methods runs, currentItems and flag must
 * be set and both arrays must hold every index used here, or the call throws partway through and
 * leaves a partial layout.
 */
using UnityEngine;

public partial class ItemsManager : MonoBehaviour
{
    /// <summary>
    /// Level 77 lays out four repeated groups, each made of a constructions[6] stone, a
    /// constructions[10] beam and a loads[2] object. The three pieces share nearly the same x and
    /// are stacked by y. For example, the first group has its beam at x 27.61, its load at 27.7 and
    /// its stone 4.88 to the left at 22.73. The groups near x 66 and 75 use the same 4.88 offset.
    /// Heights are stone 1.58, beam 2.1 and load 3.7. After each constructions[20] clone is placed,
    /// its first child is moved to local (-6.8, 1.9). This works only if that prefab has at least
    /// one child.
    /// </summary>
    private void SetItemsLevel77()
    {
        //Load1
        Instantiate(loads[2], new Vector3(27.7f, 3.7f, 0f), Quaternion.identity, currentItems.transform);

        //Load2
        Instantiate(loads[2], new Vector3(66.5f, 3.7f, 0f), Quaternion.identity, currentItems.transform);

        //Load3
        Instantiate(loads[2], new Vector3(75.1f, 3.7f, 0f), Quaternion.identity, currentItems.transform);

        //Load4
        Instantiate(loads[2], new Vector3(113.6f, 3.7f, 0f), Quaternion.identity, currentItems.transform);

        //Spikes1
        Instantiate(constructions[20], new Vector3(55.25f, -3.25f, 0f), Quaternion.identity, currentItems.transform).transform.GetChild(0).localPosition = new Vector3(-6.8f, 1.9f, 0f);

        //Spikes2
        Instantiate(constructions[20], new Vector3(102.5f, -3.3f, 0f), Quaternion.identity, currentItems.transform).transform.GetChild(0).localPosition = new Vector3(-6.8f, 1.9f, 0f);

        //Stone1
        Instantiate(constructions[6], new Vector3(22.73f, 1.58f, 0f), Quaternion.identity, currentItems.transform);

        //Stone2
        Instantiate(constructions[6], new Vector3(61.55f, 1.58f, 0f), Quaternion.identity, currentItems.transform);

        //Stone3
        Instantiate(constructions[6], new Vector3(70.11f, 1.58f, 0f), Quaternion.identity, currentItems.transform);

        //Stone4
        Instantiate(constructions[6], new Vector3(108.75f, 1.58f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam1
        Instantiate(constructions[10], new Vector3(27.61f, 2.1f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam2
        Instantiate(constructions[10], new Vector3(66.43f, 2.1f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam3
        Instantiate(constructions[10], new Vector3(75f, 2.1f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam4
        Instantiate(constructions[10], new Vector3(113.63f, 2.1f, 0f), Quaternion.identity, currentItems.transform);

        //Flag
        flag.transform.position = new Vector3(130f, -3.65f, 0f);
    }

    /// <summary>
    /// Level 78 is sparse. It has one loads[4] object at x 11 near the level start, two
    /// constructions[7] objects, and two different cannon prefabs, constructions[17] and
    /// constructions[16]. Both cannons sit at the same height, -2.1, about 52 units apart. The flag
    /// is moved to x 160. That is past every object placed here, including the constructions[7]
    /// clone at x 157.
    /// </summary>
    private void SetItemsLevel78()
    {
        //Load1
        Instantiate(loads[4], new Vector3(11f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //CannonBall1
        Instantiate(constructions[7], new Vector3(103.6f, 0.05f, 0f), Quaternion.identity, currentItems.transform);

        //CannonBall2
        Instantiate(constructions[7], new Vector3(157f, -1.95f, 0f), Quaternion.identity, currentItems.transform);

        //Cannon1
        Instantiate(constructions[17], new Vector3(56.25f, -2.1f, 0f), Quaternion.identity, currentItems.transform);

        //Cannon2
        Instantiate(constructions[16], new Vector3(108.16f, -2.1f, 0f), Quaternion.identity, currentItems.transform);

        //Flag
        flag.transform.position = new Vector3(160f, -3.42f, 0f);
    }

    /// <summary>
    /// Level 79 repeats the stone, beam and load stack from level 77 eight times, in two runs of
    /// four spaced exactly 10 units apart. The first run has beams at x 31.68, 41.68, 51.68 and
    /// 61.68. The second starts at 115.14. Each stone sits 4.88 to the left of its beam (31.68 −
    /// 26.8 = 4.88). The heights are lower than in level 77: stone 1.13, beam 1.6 and load 3.3. A
    /// single loads[0] object starts at x 11. The flag at x 195 is well beyond the last group.
    /// </summary>
    private void SetItemsLevel79()
    {
        //Load1
        Instantiate(loads[2], new Vector3(31.65f, 3.3f, 0f), Quaternion.identity, currentItems.transform);

        //Load2
        Instantiate(loads[2], new Vector3(41.65f, 3.3f, 0f), Quaternion.identity, currentItems.transform);

        //Load3
        Instantiate(loads[2], new Vector3(51.65f, 3.3f, 0f), Quaternion.identity, currentItems.transform);

        //Load4
        Instantiate(loads[2], new Vector3(61.65f, 3.3f, 0f), Quaternion.identity, currentItems.transform);

        //Load5
        Instantiate(loads[2], new Vector3(115.1f, 3.3f, 0f), Quaternion.identity, currentItems.transform);

        //Load6
        Instantiate(loads[2], new Vector3(125.1f, 3.3f, 0f), Quaternion.identity, currentItems.transform);

        //Load7
        Instantiate(loads[2], new Vector3(135.1f, 3.3f, 0f), Quaternion.identity, currentItems.transform);

        //Load8
        Instantiate(loads[2], new Vector3(145.1f, 3.3f, 0f), Quaternion.identity, currentItems.transform);

        //AngryHammer
        Instantiate(loads[0], new Vector3(11f, -2.75f, 0f), Quaternion.identity, currentItems.transform);

        //Stone1
        Instantiate(constructions[6], new Vector3(26.8f, 1.13f, 0f), Quaternion.identity, currentItems.transform);

        //Stone2
        Instantiate(constructions[6], new Vector3(36.8f, 1.13f, 0f), Quaternion.identity, currentItems.transform);

        //Stone3
        Instantiate(constructions[6], new Vector3(46.8f, 1.13f, 0f), Quaternion.identity, currentItems.transform);

        //Stone4
        Instantiate(constructions[6], new Vector3(56.8f, 1.13f, 0f), Quaternion.identity, currentItems.transform);

        //Stone5
        Instantiate(constructions[6], new Vector3(110.26f, 1.13f, 0f), Quaternion.identity, currentItems.transform);

        //Stone6
        Instantiate(constructions[6], new Vector3(120.26f, 1.13f, 0f), Quaternion.identity, currentItems.transform);

        //Stone7
        Instantiate(constructions[6], new Vector3(130.26f, 1.13f, 0f), Quaternion.identity, currentItems.transform);

        //Stone8
        Instantiate(constructions[6], new Vector3(140.26f, 1.13f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam1
        Instantiate(constructions[10], new Vector3(31.68f, 1.6f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam2
        Instantiate(constructions[10], new Vector3(41.68f, 1.6f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam3
        Instantiate(constructions[10], new Vector3(51.68f, 1.6f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam4
        Instantiate(constructions[10], new Vector3(61.68f, 1.6f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam5
        Instantiate(constructions[10], new Vector3(115.14f, 1.6f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam6
        Instantiate(constructions[10], new Vector3(125.14f, 1.6f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam7
        Instantiate(constructions[10], new Vector3(135.14f, 1.6f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam8
        Instantiate(constructions[10], new Vector3(145.14f, 1.6f, 0f), Quaternion.identity, currentItems.transform);

        //Flag
        flag.transform.position = new Vector3(195f, -3.21f, 0f);
    }

    /// <summary>
    /// Level 80 places four loads[5] clones side by side at y −2.7, roughly 1.17 to 1.18 units
    /// apart, from x 8.16 to 11.67. The obstacles are five constructions[11] clones spread from x
    /// 32 to 158.6. Their y values differ slightly, −1.56, −1.43 and −1.41, so each one is placed
    /// at its own height. The flag goes to x 180. Both groups are labelled Brick, but they come
    /// from different arrays and indices.
    /// </summary>
    private void SetItemsLevel80()
    {
        //Brick1
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Brick2
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Brick3
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Brick4
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Brick1
        Instantiate(constructions[11], new Vector3(32f, -1.56f, 0f), Quaternion.identity, currentItems.transform);

        //Brick2
        Instantiate(constructions[11], new Vector3(64.45f, -1.56f, 0f), Quaternion.identity, currentItems.transform);

        //Brick3
        Instantiate(constructions[11], new Vector3(92.6f, -1.43f, 0f), Quaternion.identity, currentItems.transform);

        //Brick4
        Instantiate(constructions[11], new Vector3(125.6f, -1.43f, 0f), Quaternion.identity, currentItems.transform);

        //Brick5
        Instantiate(constructions[11], new Vector3(158.6f, -1.41f, 0f), Quaternion.identity, currentItems.transform);

        //Flag
        flag.transform.position = new Vector3(180f, -3.29f, 0f);
    }

    /// <summary>
    /// Level 81 starts with the same four loads[5] clones at the same coordinates as level 80. The
    /// loads[1] clones alternate between a raised y (−0.9 or −0.75) and a low y of −3.5. Each
    /// loads[2] clone sits just right of a constructions[3] clone at about the same height. For
    /// example, 77.9 versus 75.35 at y −1 and −0.98. Three constructions[15] clones sit at y −2.89.
    /// The flag's y of −1.82 matches the last constructions[3] clone at x 173, not the lower ground
    /// heights used elsewhere.
    /// </summary>
    private void SetItemsLevel81()
    {
        //Brick1
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Brick2
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Brick3
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Brick4
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Load1
        Instantiate(loads[1], new Vector3(38.35f, -0.9f, 0f), Quaternion.identity, currentItems.transform);

        //Load2
        Instantiate(loads[1], new Vector3(52.35f, -3.5f, 0f), Quaternion.identity, currentItems.transform);

        //Load3
        Instantiate(loads[1], new Vector3(79.98f, -0.75f, 0f), Quaternion.identity, currentItems.transform);

        //Load4
        Instantiate(loads[1], new Vector3(93.6f, -3.5f, 0f), Quaternion.identity, currentItems.transform);

        //Load5
        Instantiate(loads[1], new Vector3(129.96f, -0.75f, 0f), Quaternion.identity, currentItems.transform);

        //Load6
        Instantiate(loads[1], new Vector3(143.2f, -3.5f, 0f), Quaternion.identity, currentItems.transform);

        //Load8
        Instantiate(loads[2], new Vector3(77.9f, -1f, 0f), Quaternion.identity, currentItems.transform);

        //Load9
        Instantiate(loads[2], new Vector3(128.05f, -1.0f, 0f), Quaternion.identity, currentItems.transform);

        //Load10
        Instantiate(loads[2], new Vector3(177f, -1.8f, 0f), Quaternion.identity, currentItems.transform);

        //Wood1
        Instantiate(constructions[3], new Vector3(75.35f, -0.98f, 0f), Quaternion.identity, currentItems.transform);

        //Wood2
        Instantiate(constructions[3], new Vector3(125.9f, -0.97f, 0f), Quaternion.identity, currentItems.transform);

        //Wood3
        Instantiate(constructions[3], new Vector3(173f, -1.82f, 0f), Quaternion.identity, currentItems.transform);

        //Brick1
        Instantiate(constructions[15], new Vector3(47.72f, -2.89f, 0f), Quaternion.identity, currentItems.transform);

        //Brick2
        Instantiate(constructions[15], new Vector3(89.3f, -2.89f, 0f), Quaternion.identity, currentItems.transform);

        //Brick3
        Instantiate(constructions[15], new Vector3(139.3f, -2.89f, 0f), Quaternion.identity, currentItems.transform);

        //Flag
        flag.transform.position = new Vector3(180f, -1.82f, 0f);
    }

    /// <summary>
    /// Level 82 uses the stone, beam and load stack four times between x 77 and 113, again 10 units
    /// apart. The stones are 4.91 to the left of the beams (82.65 − 77.74), and the heights are
    /// stone 1.88, beam 2.36 and load 4. A loads[4] object and four loads[5] clones are spread
    /// along the level. Two constructions[7] clones are placed at x 73.1 and 187. The
    /// constructions[20] clone at x 30 keeps its child's prefab position, because unlike level 77
    /// no child is moved here. The flag stops at x 190.
    /// </summary>
    private void SetItemsLevel82()
    {
        //Load1
        Instantiate(loads[2], new Vector3(82.6f, 4f, 0f), Quaternion.identity, currentItems.transform);

        //Load2
        Instantiate(loads[2], new Vector3(92.6f, 4f, 0f), Quaternion.identity, currentItems.transform);

        //Load3
        Instantiate(loads[2], new Vector3(102.6f, 4f, 0f), Quaternion.identity, currentItems.transform);

        //Load4
        Instantiate(loads[2], new Vector3(112.6f, 4f, 0f), Quaternion.identity, currentItems.transform);

        //Brick1
        Instantiate(loads[5], new Vector3(12.15f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Brick2
        Instantiate(loads[5], new Vector3(55.5f, -3.8f, 0f), Quaternion.identity, currentItems.transform);

        //Brick3
        Instantiate(loads[5], new Vector3(95.3f, -3.7f, 0f), Quaternion.identity, currentItems.transform);

        //Brick4
        Instantiate(loads[5], new Vector3(135.8f, -3.7f, 0f), Quaternion.identity, currentItems.transform);

        //Angry hammer
        Instantiate(loads[4], new Vector3(8.4f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //Cannon ball 1
        Instantiate(constructions[7], new Vector3(73.1f, -2.1f, 0f), Quaternion.identity, currentItems.transform);

        //Cannon ball 2
        Instantiate(constructions[7], new Vector3(187f, -1.8f, 0f), Quaternion.identity, currentItems.transform);

        //Ducks tanding poles 1
        Instantiate(constructions[20], new Vector3(30f, -3.29f, 0f), Quaternion.identity, currentItems.transform);

        //Stone1
        Instantiate(constructions[6], new Vector3(77.74f, 1.88f, 0f), Quaternion.identity, currentItems.transform);

        //Stone2
        Instantiate(constructions[6], new Vector3(87.74f, 1.88f, 0f), Quaternion.identity, currentItems.transform);

        //Stone3
        Instantiate(constructions[6], new Vector3(97.74f, 1.88f, 0f), Quaternion.identity, currentItems.transform);

        //Stone4
        Instantiate(constructions[6], new Vector3(107.74f, 1.88f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam1
        Instantiate(constructions[10], new Vector3(82.65f, 2.36f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam2
        Instantiate(constructions[10], new Vector3(92.65f, 2.36f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam3
        Instantiate(constructions[10], new Vector3(102.65f, 2.36f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam4
        Instantiate(constructions[10], new Vector3(112.65f, 2.36f, 0f), Quaternion.identity, currentItems.transform);

        //Flag
        flag.transform.position = new Vector3(190f, -3.29f, 0f);
    }

    /// <summary>
    /// Level 83 creates only loads and no constructions: three loads[0] clones and eight loads[1]
    /// clones. The statements are not in x order. The loads[0] clones sit at x 9.9, 167.1 and 114.
    /// The loads[1] clones gather near those same spots, at 10 to 15.6, 111.45 to 115.5 and 165.6
    /// to 169.6, plus one at 56.4. Reordering these calls changes only creation order, not
    /// positions. The flag is raised to y −1.66 at x 190.
    /// </summary>
    private void SetItemsLevel83()
    {
        //AngryHammer
        Instantiate(loads[0], new Vector3(9.9f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //AngryHammer
        Instantiate(loads[0], new Vector3(167.1f, -1.6f, 0f), Quaternion.identity, currentItems.transform);

        //AngryHammer
        Instantiate(loads[0], new Vector3(114f, -1.45f, 0f), Quaternion.identity, currentItems.transform);

        //Load1
        Instantiate(loads[1], new Vector3(56.4f, -2.5f, 0f), Quaternion.identity, currentItems.transform);

        //Load2
        Instantiate(loads[1], new Vector3(10f, -1.75f, 0f), Quaternion.identity, currentItems.transform);

        //Load3
        Instantiate(loads[1], new Vector3(13.45f, -2.25f, 0f), Quaternion.identity, currentItems.transform);

        //Load4
        Instantiate(loads[1], new Vector3(15.6f, -1.95f, 0f), Quaternion.identity, currentItems.transform);

        //Load5
        Instantiate(loads[1], new Vector3(115.5f, -2.4f, 0f), Quaternion.identity, currentItems.transform);

        //Load6
        Instantiate(loads[1], new Vector3(111.45f, -2.4f, 0f), Quaternion.identity, currentItems.transform);

        //Load7
        Instantiate(loads[1], new Vector3(165.6f, -2.5f, 0f), Quaternion.identity, currentItems.transform);

        //Load8
        Instantiate(loads[1], new Vector3(169.6f, -2.5f, 0f), Quaternion.identity, currentItems.transform);

        //Flag
        flag.transform.position = new Vector3(190f, -1.66f, 0f);
    }

    /// <summary>
    /// Level 84 places three loads[3] clones at y −2.5, evenly spaced 1.4 apart (8.9, 10.3, 11.7).
    /// Two constructions[11] clones are at different heights, −0.6 and −0.37. Three
    /// constructions[1] clones share y 6.03, much higher than anything else in these levels, at x
    /// 45.19, 75.19 and 110.32. Those x positions are not evenly spaced: the gaps are 30 and then
    /// 35.13. The flag is set at x 135.
    /// </summary>
    private void SetItemsLevel84()
    {
        //Cube
        Instantiate(loads[3], new Vector3(8.9f, -2.5f, 0f), Quaternion.identity, currentItems.transform);

        //Cube
        Instantiate(loads[3], new Vector3(10.3f, -2.5f, 0f), Quaternion.identity, currentItems.transform);

        //Cube
        Instantiate(loads[3], new Vector3(11.7f, -2.5f, 0f), Quaternion.identity, currentItems.transform);

        //Brick1
        Instantiate(constructions[11], new Vector3(60.6f, -0.6f, 0f), Quaternion.identity, currentItems.transform);

        //Brick2
        Instantiate(constructions[11], new Vector3(97.2f, -0.37f, 0f), Quaternion.identity, currentItems.transform);

        //Tanding pole1
        Instantiate(constructions[1], new Vector3(45.19f, 6.03f, 0f), Quaternion.identity, currentItems.transform);

        //tanding pole2
        Instantiate(constructions[1], new Vector3(75.19f, 6.03f, 0f), Quaternion.identity, currentItems.transform);

        //tanding pole3
        Instantiate(constructions[1], new Vector3(110.32f, 6.03f, 0f), Quaternion.identity, currentItems.transform);

        //flag
        flag.transform.position = new Vector3(135f, -3.12f, 0f);
    }

    /// <summary>
    /// Level 85 has the longest run of the repeated stack: six groups from x 82 to 137, 10 units
    /// apart. The stones are 4.93 to the left of the beams (87.03 − 82.1), and the heights are
    /// stone 2.35, beam 2.81 and load 4.7. Two loads[1] clones start 2 units apart at x 10.25 and
    /// 12.25. Two different prefabs, constructions[4] and constructions[5], sit at the same height
    /// of −2.32. The flag lands at x 160, beyond the last load at 137.
    /// </summary>
    private void SetItemsLevel85()
    {
        //Load1
        Instantiate(loads[2], new Vector3(87f, 4.7f, 0f), Quaternion.identity, currentItems.transform);

        //Load2
        Instantiate(loads[2], new Vector3(97f, 4.7f, 0f), Quaternion.identity, currentItems.transform);

        //Load3
        Instantiate(loads[2], new Vector3(107f, 4.7f, 0f), Quaternion.identity, currentItems.transform);

        //Load4
        Instantiate(loads[2], new Vector3(117f, 4.7f, 0f), Quaternion.identity, currentItems.transform);

        //Load5
        Instantiate(loads[2], new Vector3(127f, 4.7f, 0f), Quaternion.identity, currentItems.transform);

        //Load6
        Instantiate(loads[2], new Vector3(137f, 4.7f, 0f), Quaternion.identity, currentItems.transform);

        //Boxe1
        Instantiate(loads[1], new Vector3(10.25f, -2.3f, 0f), Quaternion.identity, currentItems.transform);

        //Boxe2
        Instantiate(loads[1], new Vector3(12.25f, -2.3f, 0f), Quaternion.identity, currentItems.transform);

        //Stone1
        Instantiate(constructions[6], new Vector3(82.1f, 2.35f, 0f), Quaternion.identity, currentItems.transform);

        //Stone2
        Instantiate(constructions[6], new Vector3(92.1f, 2.35f, 0f), Quaternion.identity, currentItems.transform);

        //Stone3
        Instantiate(constructions[6], new Vector3(102.1f, 2.35f, 0f), Quaternion.identity, currentItems.transform);

        //Stone4
        Instantiate(constructions[6], new Vector3(112.1f, 2.35f, 0f), Quaternion.identity, currentItems.transform);

        //Stone5
        Instantiate(constructions[6], new Vector3(122.1f, 2.35f, 0f), Quaternion.identity, currentItems.transform);

        //Stone6
        Instantiate(constructions[6], new Vector3(132.1f, 2.35f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam1
        Instantiate(constructions[10], new Vector3(87.03f, 2.81f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam2
        Instantiate(constructions[10], new Vector3(97.03f, 2.81f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam3
        Instantiate(constructions[10], new Vector3(107.03f, 2.81f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam4
        Instantiate(constructions[10], new Vector3(117.03f, 2.81f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam5
        Instantiate(constructions[10], new Vector3(127.03f, 2.81f, 0f), Quaternion.identity, currentItems.transform);

        //Steel beam6
        Instantiate(constructions[10], new Vector3(137.03f, 2.81f, 0f), Quaternion.identity, currentItems.transform);

        //Ducks tanding poles 1
        Instantiate(constructions[4], new Vector3(30.9f, -2.32f, 0f), Quaternion.identity, currentItems.transform);

        //Ducks tanding poles 2
        Instantiate(constructions[5], new Vector3(64.59f, -2.32f, 0f), Quaternion.identity, currentItems.transform);

        //Flag
        flag.transform.position = new Vector3(160f, -3.65f, 0f);
    }
}
