/*
 * Builds the item layouts for levels 86 to 95. Each method instantiates prefabs from the `loads`
 * and `constructions` arrays at fixed world positions with no rotation, then moves `flag` to the
 * level's end. Every copy is parented under `currentItems.transform`, so all of a level's objects
 * share one root. These methods only add objects: nothing already under `currentItems` is removed
 * here, and `loads`, `constructions`, `currentItems` and `flag` must be assigned before any of
 * them runs. Positions written as sums keep related pieces on the same spacing as the piece they
 * are measured from.
 */
using UnityEngine;

public partial class ItemsManager : MonoBehaviour
{
    /// <summary>
    /// Level 86 pairs each `loads[1]` at y 2.84 with a `constructions[6]` at y 2.27 placed 4.87
    /// units to its left (28.02 + 4.87 = 32.89, 75.36 + 4.87 = 80.23). Both groups reuse the same
    /// 22.95, 39.39 and 11.26 spacings, so every pair keeps that offset. Changing one group's x
    /// without the other breaks the pairing.
    /// </summary>
    private void SetItemsLevel86()
    {
        Instantiate(loads[1], new Vector3(32.89f, 2.84f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(32.89f + 22.95f, 2.84f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(80.23f, 2.84f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(80.23f + 39.39f, 2.84f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(80.23f + 39.39f + 11.26f, 2.84f, 0), Quaternion.identity, currentItems.transform);

        // A row of `loads[2]` near the start, at y -2.55. The last one sits at 9.9 + 1.58 + 1.66 +
        // 2.26 = 15.4 and slightly higher, at y -2.2.
        Instantiate(loads[2], new Vector3(8.25f, -2.55f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(9.9f, -2.55f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(9.9f + 1.58f, -2.55f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(9.9f + 1.58f + 1.66f, -2.55f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(9.9f + 1.58f + 1.66f + 2.26f, -2.2f, 0), Quaternion.identity, currentItems.transform);

        // A single `loads[0]` placed lower than the other rows, at y -4.
        Instantiate(loads[0], new Vector3(104f, -4f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[6], new Vector3(28.02f, 2.27f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(28.02f + 22.95f, 2.27f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(75.36f, 2.27f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(75.36f + 39.39f, 2.27f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(75.36f + 39.39f + 11.26f, 2.27f, 0), Quaternion.identity, currentItems.transform);

        // The flag goes to x 160, past the furthest construction (75.36 + 39.39 + 11.26 = 126.01)
        // and its paired load at 130.88.
        flag.transform.position = new Vector3(160f, -3.65f, 0);
    }

    private void SetItemsLevel87()
    {
        // Level 87 opens with one `loads[4]` followed by two `loads[3]` spaced 1.05 apart, at 12.6
        // and 13.65.
        Instantiate(loads[4], new Vector3(9.4f, -2.7f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(12.6f, -2.5f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(12.6f + 1.05f, -2.5f, 0), Quaternion.identity, currentItems.transform);

        // Two `constructions[17]` on the same height, at x 55.09 and 55.09 + 81.32 = 136.41.
        Instantiate(constructions[17], new Vector3(55.09f, -2.12f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(55.09f + 81.32f, -2.12f, 0), Quaternion.identity, currentItems.transform);

        // Two `constructions[1]` placed high at y 5.63, at x 79.08 and 108.38.
        Instantiate(constructions[1], new Vector3(79.08f, 5.63f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(79.08f + 29.3f, 5.63f, 0), Quaternion.identity, currentItems.transform);

        // The single `constructions[7]` lands at 156.29 + 21.91 = 178.2, just before the flag at
        // 185.
        Instantiate(constructions[7], new Vector3(156.29f + 21.91f, -2.1f, 0), Quaternion.identity, currentItems.transform);

        flag.transform.position = new Vector3(185f, -3.53f, 0);
    }

    private void SetItemsLevel88()
    {
        // Level 88 places two pairs of `loads[1]`: one pair low around x 55 to 59, the other
        // higher and uneven around x 170 to 176.
        Instantiate(loads[1], new Vector3(55.3f, -3.2f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(59f, -3.2f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[1], new Vector3(170f, -0.5f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(176.2f, -1.3f, 0), Quaternion.identity, currentItems.transform);

        // Three `loads[5]` at the start on the row y -2.65. Levels 93 to 95 reuse this row with a
        // fourth item at 12.1.
        Instantiate(loads[5], new Vector3(8f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.4f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.6f, -2.65f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[5], new Vector3(103.5f, -3.25f, 0), Quaternion.identity, currentItems.transform);

        // The first `constructions[20]` keeps the prefab's own child layout.
        Instantiate(constructions[20], new Vector3(91.29f, -2.8f, 0), Quaternion.identity, currentItems.transform);
        // The second copy sits at 91.29 + 24.31 = 115.6 and is kept in a variable so its first
        // child can be moved.
        GameObject unnailed = Instantiate(constructions[20], new Vector3(91.29f + 24.31f, -2.8f, 0), Quaternion.identity, currentItems.transform);
        // `GetChild(0)` needs the copy to have at least one child transform; an out-of-range index
        // makes `GetChild` throw. `localPosition` is in the copy's own space, so at unit scale the
        // child lands near x 108.8, y -0.9.
        unnailed.transform.GetChild(0).localPosition = new Vector3(-6.8f, 1.9f, 0);

        // Two `constructions[15]` at x 54.4 and 54.4 + 99.16 = 153.56.
        Instantiate(constructions[15], new Vector3(54.4f, -2.56f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[15], new Vector3(54.4f + 99.16f, -2.56f, 0), Quaternion.identity, currentItems.transform);

        // The flag's y of -1.76 sits higher than in most of these levels.
        flag.transform.position = new Vector3(180f, -1.76f, 0);
    }

    private void SetItemsLevel89()
    {
        // Level 89 places six pairs of `loads[2]` at y 4. Each one lines up within about 0.04 of a
        // `constructions[10]` at y 2.42 below it (33.7 over 33.66, 45.04 over 45.02), so the loads
        // stay on top of those pieces.
        Instantiate(loads[2], new Vector3(33.7f, 4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(33.7f + 11.34f, 4f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[2], new Vector3(56.6f, 4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(56.6f + 11.6f, 4f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[2], new Vector3(79.9f, 4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(79.9f + 11.5f, 4f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[2], new Vector3(102.9f, 4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(102.9f + 11.7f, 4f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[2], new Vector3(126.1f, 4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(126.1f + 11.1f, 4f, 0), Quaternion.identity, currentItems.transform);

        // The sixth pair is written as absolute values, 150 and 162.4, rather than a sum, but
        // still matches the constructions at 150.02 and 150.02 + 12.37 = 162.39.
        Instantiate(loads[2], new Vector3(150f, 4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(162.4f, 4f, 0), Quaternion.identity, currentItems.transform);

        // One `loads[5]` at the start, then three on a lower row at y -3.75: x 55.4, 99.8 and
        // 145.2.
        Instantiate(loads[5], new Vector3(10f, -2.65f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[5], new Vector3(55.4f, -3.75f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(55.4f + 44.4f, -3.75f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(55.4f + 44.4f + 45.4f, -3.75f, 0), Quaternion.identity, currentItems.transform);

        // Each `constructions[6]` sits 4.89 units left of its `constructions[10]` (33.66 - 28.77 =
        // 4.89, 79.89 - 75 = 4.89). The in-pair spacings (11.36, 11.56, 11.51, 11.71, 11.14,
        // 12.37) repeat in both groups to keep that offset.
        Instantiate(constructions[6], new Vector3(28.77f, 1.91f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(28.77f + 11.36f, 1.91f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[6], new Vector3(51.69f, 1.91f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(51.69f + 11.56f, 1.91f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[6], new Vector3(75f, 1.91f, 0), Quaternion.identity, currentItems.transform);
        // 86.51 is the absolute form of 75 + 11.51, matching the 79.89 + 11.51 pairing further
        // down.
        Instantiate(constructions[6], new Vector3(86.51f, 1.91f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[6], new Vector3(98.02f, 1.91f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(109.73f, 1.91f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[6], new Vector3(121.18f, 1.91f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(121.18f + 11.14f, 1.91f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[6], new Vector3(145.13f, 1.91f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(145.13f + 12.37f, 1.91f, 0), Quaternion.identity, currentItems.transform);

        // `constructions[10]` x values also fix where the `loads[2]` above them must go, so move
        // the two groups together.
        Instantiate(constructions[10], new Vector3(33.66f, 2.42f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(33.66f + 11.36f, 2.42f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(56.58f, 2.42f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(56.58f + 11.56f, 2.42f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(79.89f, 2.42f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(79.89f + 11.51f, 2.42f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(102.91f, 2.42f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(102.91f + 11.71f, 2.42f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(126.07f, 2.42f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(126.07f + 11.14f, 2.42f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(150.02f, 2.42f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(150.02f + 12.37f, 2.42f, 0), Quaternion.identity, currentItems.transform);

        // The flag sits at x 180, past the last construction at 162.39.
        flag.transform.position = new Vector3(180f, -3.55f, 0);
    }

    private void SetItemsLevel90()
    {
        // Level 90 starts with two `loads[1]` 2.6 apart.
        Instantiate(loads[1], new Vector3(9.6f, -2.4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[1], new Vector3(12.2f, -2.4f, 0), Quaternion.identity, currentItems.transform);

        // Three gaps, each built from a `constructions[4]` followed by a `constructions[5]` about
        // 36.5 to 36.73 to its right, at 67.17, 122.0 and 177.0.
        Instantiate(constructions[4], new Vector3(30.45f, -2.51f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[5], new Vector3(30.45f + 36.72f, -2.51f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[4], new Vector3(85.27f, -2.51f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[5], new Vector3(85.27f + 36.73f, -2.51f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[4], new Vector3(140.5f, -2.51f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[5], new Vector3(140.5f + 36.5f, -2.51f, 0), Quaternion.identity, currentItems.transform);

        // The flag goes to x 200, beyond the last `constructions[5]` at 177.
        flag.transform.position = new Vector3(200f, -3.55f, 0);
    }

    private void SetItemsLevel91()
    {
        // Level 91 has only one load, a `loads[3]` near the start.
        Instantiate(loads[3], new Vector3(11f, -2.5f, 0), Quaternion.identity, currentItems.transform);

        // One `constructions[1]` placed high at y 6.3.
        Instantiate(constructions[1], new Vector3(93.91f, 6.3f, 0), Quaternion.identity, currentItems.transform);

        // Two `constructions[17]` at 52.8 and 52.8 + 18.3 + 45.1 = 116.2, with a
        // `constructions[16]` between them at 71.1, all at y -1.69.
        Instantiate(constructions[17], new Vector3(52.8f, -1.69f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[16], new Vector3(52.8f + 18.3f, -1.69f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[17], new Vector3(52.8f + 18.3f + 45.1f, -1.69f, 0), Quaternion.identity, currentItems.transform);

        // The flag's y of -2.06 is set higher than the usual -3.55.
        flag.transform.position = new Vector3(145f, -2.06f, 0);
    }

    private void SetItemsLevel92()
    {
        // Level 92 has one `loads[1]` near the start.
        Instantiate(loads[1], new Vector3(11.5f, -2.3f, 0), Quaternion.identity, currentItems.transform);

        // Two `constructions[11]` 24 units apart, at 130 and 154.
        Instantiate(constructions[11], new Vector3(130f, -1.4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[11], new Vector3(154f, -1.4f, 0), Quaternion.identity, currentItems.transform);

        // A `constructions[4]` at 26.96 and a `constructions[5]` at 107.43 share y -2.48, with the
        // pieces at 54.04 and 85.57 between them.
        Instantiate(constructions[4], new Vector3(26.96f, -2.48f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[16], new Vector3(54.04f, -1.73f, 0), Quaternion.identity, currentItems.transform);
        // The `constructions[19]` sits 31.53 right of the `constructions[16]`, at 85.57.
        Instantiate(constructions[19], new Vector3(54.04f + 31.53f, -1.73f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[5], new Vector3(107.43f, -2.48f, 0), Quaternion.identity, currentItems.transform);

        // The flag is at x 170, after the `constructions[11]` at 154.
        flag.transform.position = new Vector3(170f, -3.55f, 0);
    }

    private void SetItemsLevel93()
    {
        // Level 93 spreads three `loads[3]` at slightly rising heights, from y -1.45 to -1.3.
        Instantiate(loads[3], new Vector3(35.7f, -1.45f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(121.5f, -1.4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[3], new Vector3(131.6f, -1.3f, 0), Quaternion.identity, currentItems.transform);

        // The four-item `loads[5]` row at y -2.65, followed by a single `loads[4]` at x 70.
        Instantiate(loads[5], new Vector3(8f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.4f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.6f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(12.1f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[4], new Vector3(70f, -1.5f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[1], new Vector3(42.75f, 6.16f, 0), Quaternion.identity, currentItems.transform);
        // The integer 72 is promoted to float, placing these copies at 114.75 and 114.75 + 22.94 =
        // 137.69, all at y 6.16.
        Instantiate(constructions[1], new Vector3(42.75f + 72, 6.16f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[1], new Vector3(42.75f + 72 + 22.94f, 6.16f, 0), Quaternion.identity, currentItems.transform);

        // The first `constructions[7]` lands at 156.59 - 51.19 = 105.4 and higher, at y 0.25. The
        // second lands at 210.12 - 10.12 = 200, at y -2.12.
        Instantiate(constructions[7], new Vector3(156.59f - 51.19f, 0.25f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[7], new Vector3(210.12f - 10.12f, -2.12f, 0), Quaternion.identity, currentItems.transform);

        // The flag at x 205 is placed just past the `constructions[7]` at 200.
        flag.transform.position = new Vector3(205f, -3.55f, 0);
    }

    private void SetItemsLevel94()
    {
        // Level 94 repeats level 89's stacking at lower heights. Each `loads[2]` at y 3.6 sits
        // 0.07 right of a `constructions[10]` at y 2.0, which in turn sits about 4.87 right of a
        // `constructions[6]` at y 1.48.
        Instantiate(loads[2], new Vector3(31.7f, 3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(90.34f, 3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(99.89f, 3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(109.73f, 3.6f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[2], new Vector3(169.74f, 3.6f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(loads[5], new Vector3(8f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.4f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.6f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(12.1f, -2.65f, 0), Quaternion.identity, currentItems.transform);

        // Two `loads[0]` placed low, at y -4.4 and -4.2.
        Instantiate(loads[0], new Vector3(42.4f, -4.4f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[0], new Vector3(120.2f, -4.2f, 0), Quaternion.identity, currentItems.transform);

        // The middle three `constructions[6]` are spaced 9.55 and 9.84 apart; the same gaps appear
        // in the `loads[2]` and `constructions[10]` groups.
        Instantiate(constructions[6], new Vector3(26.77f, 1.48f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(85.4f, 1.48f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(94.95f, 1.48f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(104.79f, 1.48f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[6], new Vector3(164.8f, 1.48f, 0), Quaternion.identity, currentItems.transform);

        Instantiate(constructions[10], new Vector3(31.63f, 2.0f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(90.27f, 2.0f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(99.82f, 2.0f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(109.66f, 2.0f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[10], new Vector3(169.67f, 2.0f, 0), Quaternion.identity, currentItems.transform);

        // The flag goes to x 190, past the last load at 169.74.
        flag.transform.position = new Vector3(190f, -3.55f, 0);
    }

    private void SetItemsLevel95()
    {
        // Level 95 uses the same `loads[5]` start row, plus one `loads[4]` lower at y -3.9.
        Instantiate(loads[5], new Vector3(8f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(9.4f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(10.6f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[5], new Vector3(12.1f, -2.65f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(loads[4], new Vector3(71.8f, -3.9f, 0), Quaternion.identity, currentItems.transform);

        // Two `constructions[7]` at y -2.05, at x 93.5 and 155.5.
        Instantiate(constructions[7], new Vector3(93.5f, -2.05f, 0), Quaternion.identity, currentItems.transform);
        Instantiate(constructions[7], new Vector3(155.5f, -2.05f, 0), Quaternion.identity, currentItems.transform);

        // Each `constructions[20]` copy gets the same child offset as in level 88. Reassigning
        // `unnailed` below does not affect earlier copies, which are already parented under
        // `currentItems`.
        GameObject unnailed = Instantiate(constructions[20], new Vector3(60.3f, -3.22f, 0), Quaternion.identity, currentItems.transform);
        unnailed.transform.GetChild(0).localPosition = new Vector3(-6.8f, 1.9f, 0);

        unnailed = Instantiate(constructions[20], new Vector3(108.2f, -3.22f, 0), Quaternion.identity, currentItems.transform);
        unnailed.transform.GetChild(0).localPosition = new Vector3(-6.8f, 1.9f, 0);

        // The last copy sits at y -3.25, slightly below the other two at -3.22, before the flag at
        // x 180.
        unnailed = Instantiate(constructions[20], new Vector3(175.4f, -3.25f, 0), Quaternion.identity, currentItems.transform);
        unnailed.transform.GetChild(0).localPosition = new Vector3(-6.8f, 1.9f, 0);

        flag.transform.position = new Vector3(180f, -3.55f, 0);
    }
}
