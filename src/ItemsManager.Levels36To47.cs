/*
 * Builds levels 36 through 47 by spawning prefab copies at fixed world coordinates and then moving
 * the finish flag. Each method picks prefabs by index from the loads and constructions arrays and
 * spawns them unrotated on the z = 0 plane as children of currentItems. Some copies are adjusted
 * right after spawning: sprites are recolored with blackObstacleColor, fields are set on a
 * LoseTrigger, a platform is mirrored, or vehicleManager is handed to a JeepTrigger. The methods
 * share these fields but keep no state of their own. The highest indexes used mean loads needs at
 * least five entries and constructions at least nineteen.
 */
using UnityEngine;

public partial class ItemsManager : MonoBehaviour
{
    /// <summary>
    /// Level 36 has three loads near the start, two constructions[15] copies 91.5 units apart
    /// (156.92 − 65.42) and one constructions[1] placed high at y 5.9.
    /// </summary>
    private void SetItemsLevel36()
    {
        // The Instantiate overload with a position, a rotation and a parent places the copy at
        // that world position, not at an offset from currentItems.
        Instantiate(loads[1], new Vector3(10.5f, -2.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(12.7f, -2.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(14.3f, -2.5f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[15], new Vector3(65.42f, -3.58f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[15], new Vector3(156.92f, -3.58f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(104.28f, 5.9f, 0), Quaternion.identity, currentItems.transform);

        // The flag is an existing object that is only moved, so this overwrites the previous
        // level's position. At x 180 it lies past the furthest spawned object at 156.92, and every
        // level in this file keeps the flag's x above all of its spawned x values.
        flag.transform.position = new Vector3(180, -2.5f, 0);
    }

    /// <summary>
    /// Level 37 is the smallest layout here: one loads[0] copy and two constructions[17] copies
    /// 52.59 units apart (122.17 − 69.58).
    /// </summary>
    private void SetItemsLevel37()
    {
        Instantiate(loads[0], new Vector3(12f, -2.6f, 0f), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[17], new Vector3(69.58f, -2.44f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(122.17f, -2.44f, 0), Quaternion.identity, currentItems.transform);

        flag.transform.position = new Vector3(160, -2.22f, 0);
    }

    private void SetItemsLevel38()
    {
        Instantiate(loads[4], new Vector3(10.7f, -2.75f,0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(9.8f, -2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(12f, -2.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(14.35f, -2.5f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(16.4f, -2f, 0), Quaternion.identity, currentItems.transform);

        // These loads pair with the three constructions[6] platforms below. Each load's x is its
        // platform's x plus 4.9 (106.95 + 4.9 = 111.85), and each load sits 0.603 above its
        // platform (2.673 − 2.07). Moving a platform therefore needs its load moved by the same
        // amount.
        Instantiate(loads[1], new Vector3(111.85f, 2.673f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(131.25f, 2.673f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(152.43f, 2.673f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[1], new Vector3(49.39f, 6.82f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[7], new Vector3(78.8f, -1.95f, 0), Quaternion.identity, currentItems.transform);
        // GetComponentsInChildren includes the root's own renderer and lists renderers in
        // hierarchy order, so [1] and [2] are the second and third renderers found, and the first
        // keeps its prefab color. The prefab must hold at least three SpriteRenderers or the
        // indexing throws. The platform variable is reused for each copy, so each recolor must
        // come before the next Instantiate.
        GameObject platform = Instantiate(constructions[6], new Vector3(106.95f, 2.07f, 0), Quaternion.identity, currentItems.transform);
        platform.GetComponentsInChildren<SpriteRenderer>()[1].color = blackObstacleColor;
        platform.GetComponentsInChildren<SpriteRenderer>()[2].color = blackObstacleColor;
        platform = Instantiate(constructions[6], new Vector3(126.35f, 2.07f, 0), Quaternion.identity, currentItems.transform);
        platform.GetComponentsInChildren<SpriteRenderer>()[1].color = blackObstacleColor;
        platform.GetComponentsInChildren<SpriteRenderer>()[2].color = blackObstacleColor;
        platform = Instantiate(constructions[6], new Vector3(147.53f, 2.07f, 0), Quaternion.identity, currentItems.transform);
        platform.GetComponentsInChildren<SpriteRenderer>()[1].color = blackObstacleColor;
        platform.GetComponentsInChildren<SpriteRenderer>()[2].color = blackObstacleColor;

        flag.transform.position = new Vector3(170, -3.4f, 0);
    }

    private void SetItemsLevel39()
    {
        // Five loads[1] copies form two rows: three at y −2.3 with x 10, 12 and 14, then two at y
        // −1 with x 11 and 13, each centred over a gap in the row below.
        Instantiate(loads[1], new Vector3(10f, -2.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(12f, -2.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(14f, -2.3f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(11f, -1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(13f, -1f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[15], new Vector3(65.1f, -2.75f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[15], new Vector3(117.73f, -4.1f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[15], new Vector3(170.39f, -2.4f, 0), Quaternion.identity, currentItems.transform);

        flag.transform.position = new Vector3(200, -1.41f, 0);
    }

    /// <summary>
    /// Level 40 puts one loads[0] at x 12.4 between two loads[1] copies raised to y −1.8. It reuses
    /// the constructions[15] position (117.73, −4.1) from level 39.
    /// </summary>
    private void SetItemsLevel40()
    {
        Instantiate(loads[0], new Vector3(12.4f, -2.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(11.5f, -1.8f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(13.6f, -1.8f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[17], new Vector3(65.71f, -1.83f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[15], new Vector3(117.73f, -4.1f, 0), Quaternion.identity, currentItems.transform);

        flag.transform.position = new Vector3(160, -2.22f, 0);
    }

    private void SetItemsLevel41()
    {
        // Level 41 spreads its loads apart: one loads[3] at the start and a loads[0] and loads[3]
        // pair near x 62 to 68. Both constructions[1] copies share y 5.48.
        Instantiate(loads[3], new Vector3(7.5f, -3.5f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(68f, -3.9f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[0], new Vector3(62f, -2.2f, 0f), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[1], new Vector3(52.38f, 5.48f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(102.31f, 5.48f, 0), Quaternion.identity, currentItems.transform);

        // GetComponent looks only on the root of the new copy, so JeepTrigger must sit on the
        // prefab root. The vector argument differs for each trigger, here (10, 0, 0) and (22, −2,
        // 0). This first trigger at (16.4, 1.5) is placed identically in every level from 41 to
        // 46.
        Instantiate(constructions[14], new Vector3(16.4f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(10f, 0, 0));
        Instantiate(constructions[14], new Vector3(79.1f, 3.6f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(22, -2, 0));

        flag.transform.position = new Vector3(170, -3.515f, 0);
    }

    private void SetItemsLevel42()
    {
        Instantiate(loads[1], new Vector3(46.28f, 1.34f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(107.66f, 1.35f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(7.4f, -3.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(80.4f, 2.2f, 0), Quaternion.identity, currentItems.transform);
        // GetComponentInChildren returns the first LoseTrigger in hierarchy order, root included,
        // so only that one gets isJeep set. A cannon with no LoseTrigger would throw here before
        // any recoloring.
        GameObject cannon = Instantiate(constructions[11], new Vector3(75.8f, 0.3f, 0), Quaternion.identity, currentItems.transform);
        cannon.GetComponentInChildren<LoseTrigger>().isJeep = true;
        // Unlike the platforms, every renderer of the cannon is recolored, the root included.
        foreach (SpriteRenderer item in cannon.GetComponentsInChildren<SpriteRenderer>())
        {
            item.color = blackObstacleColor;
        }
        cannon = Instantiate(constructions[11], new Vector3(150f, -1f, 0), Quaternion.identity, currentItems.transform);
        cannon.GetComponentInChildren<LoseTrigger>().isJeep = true;
        foreach (SpriteRenderer item in cannon.GetComponentsInChildren<SpriteRenderer>())
        {
            item.color = blackObstacleColor;
        }
        // The two platforms pair with the loads[1] copies at 46.28 and 107.66, which sit 4.88 and
        // 4.9 to the right and 0.6 and 0.61 above. This follows the same pairing as level 38.
        GameObject platform = Instantiate(constructions[6], new Vector3(41.4f, 0.74f, 0), Quaternion.identity, currentItems.transform);
        platform.GetComponentsInChildren<SpriteRenderer>()[1].color = blackObstacleColor;
        platform.GetComponentsInChildren<SpriteRenderer>()[2].color = blackObstacleColor;
        platform = Instantiate(constructions[6], new Vector3(102.76f, 0.74f, 0), Quaternion.identity, currentItems.transform);
        platform.GetComponentsInChildren<SpriteRenderer>()[1].color = blackObstacleColor;
        platform.GetComponentsInChildren<SpriteRenderer>()[2].color = blackObstacleColor;

        Instantiate(constructions[16], new Vector3(122.34f, -2.76f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[16], new Vector3(59.9f, -2.48f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[14], new Vector3(16.4f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(14f, 0f, 0));
        Instantiate(constructions[14], new Vector3(87.8f, 3.55f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(16f, -2f, 0));
        
        // GetComponent reads only the root SpriteRenderer, so only that renderer is recolored,
        // unlike the cannon loop. At x 80.35 it lies 0.05 left of and 0.86 below the loads[2] copy
        // at (80.4, 2.2).
        Instantiate(constructions[18], new Vector3(80.35f, 1.34f, 0), Quaternion.identity, currentItems.transform).GetComponent<SpriteRenderer>()
            .color = blackObstacleColor;

        flag.transform.position = new Vector3(170, -3.515f, 0);
    }

    private void SetItemsLevel43()
    {
        Instantiate(loads[4], new Vector3(7.8f, -3.9f, 0), Quaternion.identity, currentItems.transform);
        // This cannon is recolored, but its LoseTrigger's isJeep keeps the prefab's value, unlike
        // the cannons in levels 42 and 45.
        GameObject cannon = Instantiate(constructions[11], new Vector3(107.3f, -1.6f, 0), Quaternion.identity, currentItems.transform);
        foreach (SpriteRenderer item in cannon.GetComponentsInChildren<SpriteRenderer>())
        {
            item.color = blackObstacleColor;
        }
        Instantiate(constructions[7], new Vector3(70f, -2.2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[7], new Vector3(153.5f, -2.1f, 0), Quaternion.identity, currentItems.transform);

        // The three triggers get vectors of 19, −24 and −14 on x. A negative x value reaches
        // InitializeJeepTrigger unchanged.
        Instantiate(constructions[14], new Vector3(16.4f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(19f, 0f, 0));
        Instantiate(constructions[14], new Vector3(87.8f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(-24, 0, 0));
        Instantiate(constructions[14], new Vector3(134.5f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(-14f, 0, 0));

        flag.transform.position = new Vector3(190, -3.515f, 0);
    }

    /// <summary>
    /// Level 44 spawns no loads at all. Its three constructions[17] copies are spaced 61.70 and
    /// 61.87 apart (122.77 − 61.07, 184.64 − 122.77), and the flag at x 230 is the furthest in this
    /// file together with level 46.
    /// </summary>
    private void SetItemsLevel44()
    {
        Instantiate(constructions[14], new Vector3(16.4f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(14f, 0, 0));
        Instantiate(constructions[14], new Vector3(87.8f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(4f, 0, 0));
        Instantiate(constructions[14], new Vector3(150.7f, 1.7f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(4f, 0, 0));
        Instantiate(constructions[17], new Vector3(61.07f, -2.54f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(122.77f, -2.54f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(184.64f, -2.54f, 0), Quaternion.identity, currentItems.transform);


        flag.transform.position = new Vector3(230, -3.515f, 0);
    }

    private void SetItemsLevel45()
    {
        Instantiate(loads[3], new Vector3(7.4f, -3.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(148.5f, -0.9f, 0), Quaternion.identity, currentItems.transform);
        // Four loads form a two-by-two stack around x 95: loads[1] at y 1.18 and loads[2] above at
        // y 2.75. The stack lies between the platforms at x 89.89 and 101.65.
        Instantiate(loads[1], new Vector3(94.77f, 1.18f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(96.75f, 1.18f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(94.46f, 2.75f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(96.95f, 2.75f, 0), Quaternion.identity, currentItems.transform);
        // All three cannons in this level get isJeep set on their first LoseTrigger and are fully
        // recolored, the same steps as in level 42.
        GameObject cannon = Instantiate(constructions[11], new Vector3(57.7f, 0.5f, 0), Quaternion.identity, currentItems.transform);
        cannon.GetComponentInChildren<LoseTrigger>().isJeep = true;
        foreach (SpriteRenderer item in cannon.GetComponentsInChildren<SpriteRenderer>())
        {
            item.color = blackObstacleColor;
        }
        cannon = Instantiate(constructions[11], new Vector3(107.4f, -1.6f, 0), Quaternion.identity, currentItems.transform);
        cannon.GetComponentInChildren<LoseTrigger>().isJeep = true;
        foreach (SpriteRenderer item in cannon.GetComponentsInChildren<SpriteRenderer>())
        {
            item.color = blackObstacleColor;
        }
        cannon = Instantiate(constructions[11], new Vector3(160, -1.4f, 0), Quaternion.identity, currentItems.transform);
        cannon.GetComponentInChildren<LoseTrigger>().isJeep = true;
        foreach (SpriteRenderer item in cannon.GetComponentsInChildren<SpriteRenderer>())
        {
            item.color = blackObstacleColor;
        }
        Instantiate(constructions[1], new Vector3(49.41f, 5.79f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(140.83f, 6.48f, 0), Quaternion.identity, currentItems.transform);
        GameObject platform = Instantiate(constructions[6], new Vector3(89.89f, 0.59f, 0), Quaternion.identity, currentItems.transform);
        platform.GetComponentsInChildren<SpriteRenderer>()[1].color = blackObstacleColor;
        platform.GetComponentsInChildren<SpriteRenderer>()[2].color = blackObstacleColor;
        // This second platform differs from the first in two ways. Its first LoseTrigger gets
        // activated set to true, and an x scale of −1 mirrors it horizontally. Because the mirror
        // is about the root, child objects end up on the opposite side of x 101.65.
        platform = Instantiate(constructions[6], new Vector3(101.65f, 0.59f, 0), Quaternion.identity, currentItems.transform);
        platform.GetComponentInChildren<LoseTrigger>().activated = true;
        platform.GetComponentsInChildren<SpriteRenderer>()[1].color = blackObstacleColor;
        platform.GetComponentsInChildren<SpriteRenderer>()[2].color = blackObstacleColor;
        platform.transform.localScale = new Vector3(-1, 1, 1);

        // All three triggers in this level get negative x vectors (−4, −11 and −3.5), while the
        // same first trigger position gets +14 in levels 42, 44 and 46.
        Instantiate(constructions[14], new Vector3(16.4f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(-4, 0, 0));
        Instantiate(constructions[14], new Vector3(73.4f, 1.4f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(-11, 0, 0));
        Instantiate(constructions[14], new Vector3(118.4f, 1.45f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(-3.5f, 0, 0));

        flag.transform.position = new Vector3(180, -3.6f, 0);
    }

    private void SetItemsLevel46()
    {
        // The load at x 204 is the furthest-right object spawned anywhere in this file, and it
        // stays 26 units short of the flag at 230.
        Instantiate(loads[1], new Vector3(8.7f, -3.5f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(77.2f, -0.5f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(204f, -0.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[4], new Vector3(128.5f, -3.9f, 0), Quaternion.identity, currentItems.transform);

        // Only the root SpriteRenderer is recolored, as in level 42. The prefab therefore needs a
        // SpriteRenderer on its root, or this line throws.
        Instantiate(constructions[18], new Vector3(145.8f, 0.1f, 0), Quaternion.identity, currentItems.transform)
            .GetComponent<SpriteRenderer>().color = blackObstacleColor;

        Instantiate(constructions[14], new Vector3(16.4f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(14f, 0, 0));
        Instantiate(constructions[14], new Vector3(91.4f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(5f, 0, 0));
        Instantiate(constructions[14], new Vector3(152.3f, 1.5f, 0), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>()
            .InitializeJeepTrigger(vehicleManager, new Vector3(3f, 0, 0));

        // The two constructions[15] copies share y −2.54 with level 44's constructions[17] row,
        // and the first sits close to level 44's first copy at x 61.07.
        Instantiate(constructions[15], new Vector3(61.26f, -2.54f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[15], new Vector3(186.4f, -2.54f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[7], new Vector3(135f, -2f, 0), Quaternion.identity, currentItems.transform);

        flag.transform.position = new Vector3(230, -3.49f, 0);
    }

    private void SetItemsLevel47()
    {
        // Level 47 has ten loads, the most of any level here. They are grouped near the start,
        // around x 56.7 to 71.8, and at x 147 to 151.
        Instantiate(loads[1], new Vector3(56.7f, -2.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(60.6f, -2.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(65.6f, -2.8f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(71.8f, -1.1f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(147f, -3f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(151f, -3f, 0f), Quaternion.identity, currentItems.transform);
        Instantiate(loads[0], new Vector3(58.13f, -1.8f, 0f), Quaternion.identity, currentItems.transform);
        // These two loads[0] copies share x 10 and are stacked 0.6 apart (−2.8 and −2.2).
        Instantiate(loads[0], new Vector3(10f, -2.8f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[0], new Vector3(10f, -2.2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(13.5f, -2.5f, 0f), Quaternion.identity, currentItems.transform);

        // This single constructions[1] copy is the only construction spawned in level 47.
        Instantiate(constructions[1], new Vector3(86.63f, 6.77f, 0), Quaternion.identity, currentItems.transform);

        flag.transform.position = new Vector3(170, -3.53f, 0);
    }
}
