/*
 * Lays out the hand-placed objects for levels 68 through 76. Each private method clones prefabs
 * picked by index from the loads and constructions arrays and places them at literal world
 * positions with no rotation, parenting every clone under currentItems. Each method then moves the
 * existing flag object to a spot for that level. The methods take no input and share only those
 * fields, so each layout is defined entirely by its coordinates, and nothing here removes clones
 * made earlier. Several levels repeat the same sub-patterns, such as a row of four loads[5] near x
 * 8–12 or a loads[2] resting above a constructions[6] and constructions[10] pair, so each copy
 * must be edited on its own.
 */
using UnityEngine;

public partial class ItemsManager : MonoBehaviour
{
    #region 關卡特製道具放置區
    //68
    private void SetItemsLevel68() {
        //兩車碰撞
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        // With the line above, four loads[5] clones sit at y -2.7 spaced 1.15–1.18 apart (8.16,
        // 9.34, 10.49, 11.67). The same four coordinates are copied into levels 69, 70, 71, 72 and
        // 74, so changing the row means editing every copy.
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        // A single loads[0] at y -3.8. Level 72 places the same index at the same height, at x 89.
        Instantiate(loads[0], new Vector3(83, -3.8f, 0), Quaternion.identity, currentItems.transform);

        //球
        Instantiate(loads[2], new Vector3(34.85f, 4.5f, 0), Quaternion.identity, currentItems.transform);
        // These loads[2] clones sit 9.4–9.5 apart, then jump about 44 to x 97.65. Each one has a
        // constructions[6] and a constructions[10] placed relative to it below, so moving one
        // means moving its two partners too.
        Instantiate(loads[2], new Vector3(44.3f, 4.5f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(53.7f, 4.5f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(97.65f, 4.5f, 0), Quaternion.identity, currentItems.transform);
        //平放灰石塊
        Instantiate(constructions[6], new Vector3(29.86f, 2.3f, 0), Quaternion.identity, currentItems.transform);
        // Each constructions[6] is about 5 units left of its loads[2] and 2.2 lower, e.g. 34.85 -
        // 29.86 = 4.99 and 4.5 - 2.3 = 2.2.
        Instantiate(constructions[6], new Vector3(39.29f, 2.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(48.67f, 2.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(92.65f, 2.3f, 0), Quaternion.identity, currentItems.transform);
        //平放木箱石塊
        Instantiate(constructions[10], new Vector3(34.77f, 2.83f, 0), Quaternion.identity, currentItems.transform);
        // Each constructions[10] is 0.08–0.12 left of its loads[2] and 1.67 lower (4.5 - 2.83),
        // e.g. 34.85 - 34.77 = 0.08.
        Instantiate(constructions[10], new Vector3(44.2f, 2.83f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(53.58f, 2.83f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(97.56f, 2.83f, 0), Quaternion.identity, currentItems.transform);

        // The flag is repositioned rather than cloned, so it keeps whatever position it last had
        // unless a level sets it. Every method in this file sets it last. Here x 170 is about 72
        // past the last item at 97.65.
        flag.transform.position = new Vector3(170, -2.22f, 0);
    }
    //69
    private void SetItemsLevel69() {
        //兩車碰撞
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //球
        Instantiate(loads[2], new Vector3(34.85f, 4.5f, 0), Quaternion.identity, currentItems.transform);
        // The second loads[2] keeps level 68's geometry: its constructions[6] is at 113.81 (4.99
        // left) and its constructions[10] is at 118.72 (0.08 left).
        Instantiate(loads[2], new Vector3(118.8f, 4.5f, 0), Quaternion.identity, currentItems.transform);
        // The two constructions[20] clones differ slightly in height (-3.16 and -3.25). Unlike
        // level 72, their first child is left at the prefab's own local offset.
        Instantiate(constructions[20], new Vector3(86.65f, -3.16f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[20], new Vector3(164.58f, -3.25f, 0), Quaternion.identity, currentItems.transform);
        //平放灰石塊
        Instantiate(constructions[6], new Vector3(29.86f, 2.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(113.81f, 2.3f, 0), Quaternion.identity, currentItems.transform);
        //平放木箱石塊
        Instantiate(constructions[10], new Vector3(34.77f, 2.83f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(118.72f, 2.83f, 0), Quaternion.identity, currentItems.transform);

        // The flag is set at y -3.53, the same height level 72 uses.
        flag.transform.position = new Vector3(190, -3.53f, 0);
    }
    //70
    private void SetItemsLevel70() {
        //兩車碰撞
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        // The two loads[4] clones are at different heights: y -3.9 at x 37.3 and y -1.2 at x
        // 197.3.
        Instantiate(loads[4], new Vector3(37.3f, -3.9f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[4], new Vector3(197.3f, -1.2f, 0), Quaternion.identity, currentItems.transform);
        //箱子
        Instantiate(loads[1], new Vector3(121.5f, -2.7f, 0), Quaternion.identity, currentItems.transform);
        // The loads[1] clones come in two pairs: 121.5 and 125.7 are 4.2 apart, and 176.8 and
        // 180.5 are 3.7 apart.
        Instantiate(loads[1], new Vector3(125.7f, -2.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(176.8f, -2.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(180.5f, -2.7f, 0), Quaternion.identity, currentItems.transform);
        //木箱石塊
        Instantiate(constructions[15], new Vector3(121.1f, -2.07f, 0), Quaternion.identity, currentItems.transform);
        // Each constructions[15] sits just left of the first box of a pair (0.4 and 0.77 left) and
        // 0.63 higher.
        Instantiate(constructions[15], new Vector3(176.03f, -2.07f, 0), Quaternion.identity, currentItems.transform);
        //石塊
        Instantiate(constructions[7], new Vector3(86.1f, -2, 0), Quaternion.identity, currentItems.transform);
        // This constructions[7] is at y -0.27, higher than its twin at -2. At x 205.78 it is only
        // 4.22 before the flag at 210.
        Instantiate(constructions[7], new Vector3(205.78f, -0.27f, 0), Quaternion.identity, currentItems.transform);

        flag.transform.position = new Vector3(210, -2.05f, 0);
    }
    //71
    private void SetItemsLevel71() {
        //兩車碰撞
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //球
        Instantiate(loads[2], new Vector3(68, 4.35f, 0), Quaternion.identity, currentItems.transform);
        // This level's loads[2] clones sit at y 4.35 instead of 4.5. Their constructions[6]
        // partners are 4.94 and 4.97 left, and their constructions[10] partners are 0.03 and 0.06
        // left.
        Instantiate(loads[2], new Vector3(121.7f, 4.35f, 0), Quaternion.identity, currentItems.transform);
        //兜
        Instantiate(loads[3], new Vector3(38.1f, -1.45f, 0), Quaternion.identity, currentItems.transform);
        // Each loads[3] is followed by a constructions[1] at y 6.1, placed 7.2–7.5 further right:
        // 45.58 - 38.1 = 7.48, 98.9 - 91.7 = 7.2, 155 - 147.5 = 7.5.
        Instantiate(loads[3], new Vector3(91.7f, -1.45f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(147.5f, -1.45f, 0), Quaternion.identity, currentItems.transform);
        //懸空灰石塊
        Instantiate(constructions[1], new Vector3(45.58f, 6.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(98.9f, 6.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(155f, 6.1f, 0), Quaternion.identity, currentItems.transform);
        //平放灰石塊
        Instantiate(constructions[6], new Vector3(63.06f, 2.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(116.73f, 2.3f, 0), Quaternion.identity, currentItems.transform);
        //平放木箱石塊
        Instantiate(constructions[10], new Vector3(67.97f, 2.83f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(121.64f, 2.83f, 0), Quaternion.identity, currentItems.transform);

        // The flag at 175 is 20 past the last constructions[1] at 155.
        flag.transform.position = new Vector3(175, -2.12f, 0);
    }
    //72
    private void SetItemsLevel72() {
        //兩車碰撞
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        // This loads[0] uses the same y -3.8 as level 68, shifted to x 89.
        Instantiate(loads[0], new Vector3(89, -3.8f, 0), Quaternion.identity, currentItems.transform);

        //電池夾
        Instantiate(constructions[20], new Vector3(75.9f, -3.2f, 0), Quaternion.identity, currentItems.transform).transform.GetChild(0).localPosition = new Vector3(-6.8f,1.9f,0);
        // Instantiate returns the clone, and its first child is moved to local (-6.8, 1.9, 0),
        // overriding the prefab's offset. With unit scale, the child of the clone at (75.9, -3.2)
        // lands near world (69.1, -1.3). GetChild(0) needs the prefab to have at least one child,
        // otherwise Unity throws.
        Instantiate(constructions[20], new Vector3(147, -3.2f, 0), Quaternion.identity, currentItems.transform).transform.GetChild(0).localPosition = new Vector3(-6.8f,1.9f,0);
        Instantiate(constructions[20], new Vector3(222.15f, -3.2f, 0), Quaternion.identity, currentItems.transform).transform.GetChild(0).localPosition = new Vector3(-6.8f,1.9f,0);

        // The three constructions[20] clones are 71.1 and 75.15 apart. The flag at 230 is 7.85
        // past the last one.
        flag.transform.position = new Vector3(230, -3.53f, 0);
    }
    //73
    private void SetItemsLevel73() {
        //兩車碰撞
        Instantiate(loads[5], new Vector3(8.3f, -2.7f, 0), Quaternion.identity, currentItems.transform);
        // Unlike the other levels, this one has a single loads[5] at the start, at y -2.7. Three
        // more sit lower, at y -3.6, about 50 apart (70, 119.9, 170).
        Instantiate(loads[5], new Vector3(70, -3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(119.9f, -3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(170, -3.6f, 0), Quaternion.identity, currentItems.transform);

        //球
        Instantiate(loads[2], new Vector3(34.8f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        // Fourteen loads[2] clones at y 4.3. The gaps between them vary unevenly, from about 11.6
        // to 17.3.
        Instantiate(loads[2], new Vector3(46.56f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(58.19f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(70.47f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(83.48f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(96.23f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(109.16f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(123.25f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(137.17f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(151.39f, 4.3f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[2], new Vector3(165.05f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(180.13f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(195.73f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(213.01f, 4.3f, 0), Quaternion.identity, currentItems.transform);
        //平放灰石塊
        Instantiate(constructions[6], new Vector3(29.98f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        // Every constructions[6] here is exactly 4.82 left of its matching loads[2] and 2.19
        // lower, e.g. 34.8 - 29.98 = 4.82. All 14 pairs keep that offset.
        Instantiate(constructions[6], new Vector3(41.74f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(53.37f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(65.65f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(78.66f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(91.41f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(104.34f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(118.43f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(132.35f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(146.57f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3( 160.23f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(175.31f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(190.91f, 2.11f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(208.19f, 2.11f, 0), Quaternion.identity, currentItems.transform);

        //平放木箱石塊
        Instantiate(constructions[10], new Vector3(34.89f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        // Every constructions[10] here is exactly 0.09 right of its matching loads[2] and 1.68
        // lower, e.g. 34.89 - 34.8 = 0.09. This is the mirror of level 68, where the crate sits
        // slightly left.
        Instantiate(constructions[10], new Vector3(46.65f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(58.28f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(70.56f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(83.57f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(96.32f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(109.25f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(123.34f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(137.26f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(151.48f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(165.14f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(180.22f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(195.82f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(213.1f, 2.62f, 0), Quaternion.identity, currentItems.transform);

        // The flag at 230 is 16.99 past the last loads[2] at 213.01.
        flag.transform.position = new Vector3(230, -3.45f, 0);
    }
    //74
    private void SetItemsLevel74() {
        //兩車碰撞
        Instantiate(loads[5], new Vector3(8.16f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.34f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.49f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(11.67f, -2.7f, 0f), Quaternion.identity, currentItems.transform);

        //兜
        Instantiate(loads[3], new Vector3(93.4f, -1.45f, 0), Quaternion.identity, currentItems.transform);
        //箱子
        Instantiate(loads[1], new Vector3(158.7f, -1.7f, 0), Quaternion.identity, currentItems.transform);
        // The middle box sits at y -3.95, lower than its neighbours at -1.7 and -1.8. The three
        // boxes are spaced 6.3 and 6.1 apart.
        Instantiate(loads[1], new Vector3(165f, -3.95f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(171.1f, -1.8f, 0), Quaternion.identity, currentItems.transform);
        //球
        Instantiate(loads[0], new Vector3(157.35f, -2.7f, 0), Quaternion.identity, currentItems.transform);
        // These two are loads[0] clones, not the loads[2] used under the same heading in other
        // levels. They bracket the boxes: 157.35 is just before 158.7, and 172.5 is just after
        // 171.1.
        Instantiate(loads[0], new Vector3(172.5f, -2.75f, 0), Quaternion.identity, currentItems.transform);
        //木箱石塊
        Instantiate(constructions[11], new Vector3(36.2f, -1.55f, 0), Quaternion.identity, currentItems.transform);
        // The two constructions[11] clones sit at different heights, -1.55 and -0.6. Separately,
        // the constructions[1] at 85.44 lies 7.96 left of the loads[3] at 93.4, the reverse of
        // level 71's order.
        Instantiate(constructions[11], new Vector3(182f, -0.6f, 0), Quaternion.identity, currentItems.transform);
        //懸空灰石塊
        Instantiate(constructions[1], new Vector3(85.44f, 6.02f, 0), Quaternion.identity, currentItems.transform);

        // The flag at 200 is 18 past the constructions[11] at 182.
        flag.transform.position = new Vector3(200, -3.21f, 0);
    }
    //75
    private void SetItemsLevel75() {
        // This level has no loads[5] row at the start. A single loads[4] at x 11 takes its place.
        Instantiate(loads[4], new Vector3(11, -2.6f, 0), Quaternion.identity, currentItems.transform);

        // The two constructions[17] clones share y -2.12 and are 42.21 apart.
        Instantiate(constructions[17], new Vector3(55.09f, -2.12f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(97.3f, -2.12f, 0), Quaternion.identity, currentItems.transform);
        // This constructions[7] at 147.1 is only 2.9 before the flag at 150.
        Instantiate(constructions[7], new Vector3(147.1f, -2.1f, 0), Quaternion.identity, currentItems.transform);

        // Levels 75 and 76 both put the flag at y -3.65.
        flag.transform.position = new Vector3(150, -3.65f, 0);
    }
    //76
    private void SetItemsLevel76() {
        //box
        Instantiate(loads[1], new Vector3(10.25f, -2.32f, 0), Quaternion.identity, currentItems.transform);
        // Two loads[1] clones 2 units apart open this level. Every object here sits at y -2.32
        // except the constructions[11] at y -1.
        Instantiate(loads[1], new Vector3(12.25f, -2.32f, 0), Quaternion.identity, currentItems.transform);
        //木桿灰石塊1(橫顯橫放設計)
        Instantiate(constructions[4], new Vector3(30.9f, -2.32f, 0), Quaternion.identity, currentItems.transform);
        //木箱石塊1(橫顯直放設計)
        Instantiate(constructions[5], new Vector3(64.59f, -2.32f, 0), Quaternion.identity, currentItems.transform);

        // The constructions[4] and constructions[5] clones alternate at x 30.9, 64.59, 99.1 and
        // 134, with gaps of 33.69, 34.51 and 34.9.
        Instantiate(constructions[4], new Vector3(99.1f, -2.32f, 0), Quaternion.identity, currentItems.transform);
        //木箱石塊1(橫顯直放設計)
        Instantiate(constructions[5], new Vector3(134, -2.32f, 0), Quaternion.identity, currentItems.transform);
        //懸空木箱灰石塊
        Instantiate(constructions[11], new Vector3(85.2f, -1, 0), Quaternion.identity, currentItems.transform);

        // The flag at 160 is 26 past the last constructions[5] at 134. The constructions[11] at
        // 85.2 is listed last but lies between the second and third items of the alternating run.
        flag.transform.position = new Vector3(160, -3.65f, 0);

    }
    #endregion
}
