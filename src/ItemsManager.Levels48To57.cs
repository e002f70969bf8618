/*
 * Builds the item layouts for levels 48 through 57 by instantiating prefabs from the loads and
 * constructions arrays at fixed coordinates, each parented under currentItems. Some spawned
 * constructions are then adjusted: mirrored, given an activated LoseTrigger, a moved LoseTrigger,
 * or a changed ExplodeTrigger type. Each method ends by placing the finish flag. Levels 48–50 set
 * the flag's own world position, while 51–57 move the flag's first child in local space instead.
 * Every method relies on loads, constructions, currentItems and flag being assigned, and on the
 * arrays being long enough for the indices used: loads up to 4 and constructions up to 19.
 */
using LitJson;
using UnityEngine;

public partial class ItemsManager : MonoBehaviour
{
    /// <summary>
    /// Six loads[1] sit at y = 2 along the route. Two loads[2] at y = 3.6 share their x with two of
    /// them (70.1 vs 70.06 and 128.8 vs 128.84), so they sit directly above those. The four
    /// loads[2] at y = −2.6 form a row near the start, about 1.7 apart.
    /// </summary>
    private void SetItemsLevel48()
    {
        Instantiate(loads[1], new Vector3(37.76f, 2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(70.06f, 2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(81.96f, 2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(100.84f, 2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(128.84f, 2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(140.75f, 2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(8.3f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(10f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(11.65f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(13.4f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(70.1f, 3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(128.8f, 3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(32.89f, 1.43f, 0), Quaternion.identity, currentItems.transform);
        // The rollers come in mirrored/normal pairs 2.12 apart (74.94/77.06 and 133.77/135.89). A
        // localScale x of −1 mirrors the roller and all its children horizontally. Only the
        // mirrored ones get their LoseTrigger activated here; the others keep the prefab's value.
        // GetComponentInChildren returns the first LoseTrigger found on the roller or its active
        // children, and returns null if there is none, which would make the assignment throw.
        GameObject roller = Instantiate(constructions[6], new Vector3(74.94f, 1.43f, 0), Quaternion.identity, currentItems.transform);
        roller.transform.localScale = new Vector3(-1, 1, 1);
        roller.GetComponentInChildren<LoseTrigger>().activated = true;
        Instantiate(constructions[6], new Vector3(77.06f, 1.43f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(95.97f, 1.43f, 0), Quaternion.identity, currentItems.transform);
        // roller is reused for the second flipped roller. The first one stays in the scene under
        // currentItems and only loses this reference.
        roller = Instantiate(constructions[6], new Vector3(133.77f, 1.43f, 0), Quaternion.identity, currentItems.transform);
        roller.transform.localScale = new Vector3(-1, 1, 1);
        roller.GetComponentInChildren<LoseTrigger>().activated = true;
        Instantiate(constructions[6], new Vector3(135.89f, 1.43f, 0), Quaternion.identity, currentItems.transform);
        // The flag's own transform is moved in world space, unlike levels 51–57, which move only
        // its first child.
        flag.transform.position = new Vector3(160, -3.31f, 0);
    }
    /// <summary>
    /// This sparse layout uses loads[4] near the start and a single raised loads[1]. It places
    /// constructions 17, 7 (twice) and 5. The flag goes further out than in level 48, at x = 170.
    /// </summary>
    private void SetItemsLevel49()
    {
        Instantiate(loads[4], new Vector3(11, -2.75f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(101.22f, 0.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(55.48f, -2.07f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[7], new Vector3(93, 0.8f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[7], new Vector3(160, -1.95f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[5], new Vector3(108.09f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        flag.transform.position = new Vector3(170, -3.53f, 0);
    }
    /// <summary>
    /// Two loads[3] and two loads[2] form the starting row at y = −2.6. The loads[1] at (125.9,
    /// 3.9) lands a few units to the right of, and slightly above, the constructions[2] placed at
    /// (121, 3.33).
    /// </summary>
    private void SetItemsLevel50()
    {
        Instantiate(loads[3], new Vector3(8.8f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(9.8f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(11.5f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(13.3f, -2.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(125.9f, 3.9f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(66.24f, 6.21f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(83.72f, 6.88f, 0), Quaternion.identity, currentItems.transform);
        // Only this one construction has its LoseTrigger turned on; the same null rule as in level
        // 48 applies if the prefab has no LoseTrigger in an active child.
        GameObject construction = Instantiate(constructions[2], new Vector3(121, 3.33f, 0), Quaternion.identity, currentItems.transform);
        construction.GetComponentInChildren<LoseTrigger>().activated = true;
        Instantiate(constructions[16], new Vector3(95.76f, -2.07f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[19], new Vector3(55.48f, -2.07f, 0), Quaternion.identity, currentItems.transform);
        flag.transform.position = new Vector3(140, -3.12f, 0);
    }
    /// <summary>
    /// Level 51 is the first here to position the flag through its first child rather than through
    /// flag itself.
    /// </summary>
    private void SetItemsLevel51()
    {
        Instantiate(loads[2], new Vector3(12.3f, -1.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(14f, -1.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(33.15f, 0.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(123.5f, 0.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(154, 0.1f, 0), Quaternion.identity, currentItems.transform);
        // Both the first and second ExplodeTrigger found in the construction's hierarchy get type
        // 3. GetComponentsInChildren lists them in hierarchy order and builds a new array on each
        // call. The prefab must hold at least two such components, or index [1] throws
        // IndexOutOfRangeException.
        GameObject construction = Instantiate(constructions[2], new Vector3(100.3f, 3.8f, 0), Quaternion.identity, currentItems.transform);
        construction.GetComponentsInChildren<ExplodeTrigger>()[0].type = 3;
        construction.GetComponentsInChildren<ExplodeTrigger>()[1].type = 3;
        Instantiate(constructions[10], new Vector3(105.2f, 4.35f, 0), Quaternion.identity, currentItems.transform);
        // GetChild(0) throws if the flag has no children. Because localPosition is relative to the
        // flag, the flag's final world position also depends on where the flag itself currently
        // is.
        flag.transform.GetChild(0).localPosition = new Vector3(85.66f, 3.23f, 0);
    }
    /// <summary>
    /// Roller and constructions[10] pairs repeat every 22 units, with each [10] offset +4.95 from
    /// its roller: 24.83 → 29.78, 46.83 → 51.78, and so on up to 112.83 → 117.78. The loads[2] at x
    /// 51.8 and 95.7, y 4.8, sit above the [10] at 51.78 and 95.78.
    /// </summary>
    private void SetItemsLevel52()
    {
        Instantiate(loads[2], new Vector3(11.7f, -1.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(13.25f, -1.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(14.78f, -1.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(51.8f, 4.8f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(95.7f, 4.8f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(24.83f, 2.89f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(46.83f, 2.89f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(68.83f, 2.89f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(90.83f, 2.89f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(112.83f, 2.89f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(29.78f, 3.32f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(51.78f, 3.32f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(117.78f, 3.32f, 0), Quaternion.identity, currentItems.transform);
        // The last three [10] lines are out of x order. This only changes their sibling order
        // under currentItems, not where they are.
        Instantiate(constructions[10], new Vector3(95.78f, 3.32f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(73.78f, 3.32f, 0), Quaternion.identity, currentItems.transform);
        flag.transform.GetChild(0).localPosition = new Vector3(55.66f, 3.23f, 0);
    }
    /// <summary>
    /// The three constructions[11] are roughly 60 units apart (30, 90.8, 150.6). Each roller is
    /// followed by a constructions[10] about 4.9 further right (57.68 → 62.6, 118.9 → 123.85), with
    /// a loads[2] just above it at y = 4.8.
    /// </summary>
    private void SetItemsLevel53()
    {
        Instantiate(loads[2], new Vector3(62.5f, 4.8f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(123.75f, 4.8f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(30, 0.05f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(90.8f, 0.05f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(150.6f, 0.05f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(57.68f, 2.89f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(118.9f, 2.89f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(62.6f, 3.32f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(123.85f, 3.32f, 0), Quaternion.identity, currentItems.transform);
        flag.transform.GetChild(0).localPosition = new Vector3(85.66f, 3.23f, 0);
    }
    /// <summary>
    /// The layout repeats every 15 units over five steps. A loads[2] at y = 2.62 sits on a
    /// constructions[18] at y = 1.81, with a constructions[3] 10 units further right. For the third
    /// step: load at 54.74, [18] at 54.75, and [3] at 64.75.
    /// </summary>
    private void SetItemsLevel54()
    {
        Instantiate(loads[2], new Vector3(24.74f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(39.74f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(54.74f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(69.74f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(84.74f, 2.62f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(34.75f, -1.94f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(49.75f, -1.94f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(64.75f, -1.94f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(79.75f, -1.94f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(94.75f, -1.94f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[18], new Vector3(24.75f, 1.81f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[18], new Vector3(39.75f, 1.81f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[18], new Vector3(54.75f, 1.81f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[18], new Vector3(69.75f, 1.81f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[18], new Vector3(84.75f, 1.81f, 0), Quaternion.identity, currentItems.transform);
        flag.transform.GetChild(0).localPosition = new Vector3(25.66f, 3.23f, 0);
    }
    /// <summary>
    /// Only three constructions[11] are spaced 41 units apart, with no loads spawned.
    /// </summary>
    private void SetItemsLevel55()
    {
        Instantiate(constructions[11], new Vector3(41.6f, 0.14f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(82.6f, 0.14f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(123.6f, 0.14f, 0), Quaternion.identity, currentItems.transform);
        flag.transform.GetChild(0).localPosition = new Vector3(55.66f, 3.23f, 0);
    }
    private void SetItemsLevel56()
    {
        Instantiate(loads[2], new Vector3(11.8f, -1.35f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(14, -1.35f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(24.5f, -1.35f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(128.85f, 4.85f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(37.7f, 4.85f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(95.1f, -1.93f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(100, 0.14f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(157.5f, 0.14f, 0), Quaternion.identity, currentItems.transform);
        // Each roller's LoseTrigger is moved rather than activated, so its activated flag keeps
        // the prefab's value. The two-argument Vector3 leaves z at 0. localPosition is relative to
        // the trigger's own parent, so (27, −1) moves it 27 units along that parent's x axis.
        GameObject roller = Instantiate(constructions[6], new Vector3(32.67f, 2.68f, 0), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27, -1);
        roller = Instantiate(constructions[6], new Vector3(46.26f, 2.68f, 0), Quaternion.identity, currentItems.transform);
        // The flip goes on before the trigger is moved. Under a parent chain whose x scale is −1
        // and carries no other scaling, the local x of −14 ends up 14 units toward positive world
        // x, the same side the unflipped rollers' +27 points to.
        roller.transform.localScale = new Vector3(-1, 1, 1);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(-14, -1);
        roller = Instantiate(constructions[6], new Vector3(62.38f, 2.68f, 0), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27, -1);
        roller = Instantiate(constructions[6], new Vector3(123.97f, 2.68f, 0), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27, -1);
        // constructions[10] come in pairs 1.02 apart (37.02/38.04, 40.83/41.85, and so on). The
        // loads[2] at 37.7 and 128.85, y 4.85, land between the first pair and on the midpoint of
        // the last pair (128.32/129.34 → 128.83).
        Instantiate(constructions[10], new Vector3(37.02f, 3.24f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(38.04f, 3.24f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(40.83f, 3.24f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(41.85f, 3.24f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(66.73f, 3.24f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(67.75f, 3.24f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(128.32f, 3.24f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(129.34f, 3.24f, 0), Quaternion.identity, currentItems.transform);
        flag.transform.GetChild(0).localPosition = new Vector3(85.66f, 3.23f, 0);
    }
    /// <summary>
    /// The layout follows level 56: rollers with their LoseTrigger moved to local (27, −1), and
    /// pairs of constructions[10] 1.02 apart. Each raised loads[2] sits near a pair's midpoint:
    /// 53.8 over 53.16/54.18, and 121.9 over 121.34/122.36.
    /// </summary>
    private void SetItemsLevel57()
    {
        Instantiate(loads[2], new Vector3(13.8f, -1.35f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(23, -1.35f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(25, -1.35f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(53.8f, 4.8f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(121.9f, 4.8f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(41.8f, -1.93f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(107.7f, -1.93f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[3], new Vector3(145.5f, -1.93f, 0), Quaternion.identity, currentItems.transform);
        GameObject roller = Instantiate(constructions[6], new Vector3(48.8f, 2.68f, 0), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27, -1);
        roller = Instantiate(constructions[6], new Vector3(117, 2.68f, 0), Quaternion.identity, currentItems.transform);
        roller.GetComponentInChildren<LoseTrigger>().transform.localPosition = new Vector3(27, -1);
        Instantiate(constructions[11], new Vector3(67.2f, 0.14f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(155.5f, 0.14f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(53.16f, 3.15f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(54.18f, 3.15f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(121.34f, 3.15f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(122.36f, 3.15f, 0), Quaternion.identity, currentItems.transform);
        // This uses the same flag-child offset as levels 51, 53 and 56.
        flag.transform.GetChild(0).localPosition = new Vector3(85.66f, 3.23f, 0);
    }
}
