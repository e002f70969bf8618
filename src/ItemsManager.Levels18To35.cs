using UnityEngine;

public partial class ItemsManager : MonoBehaviour
{
    #region LEVELS 18 - 30
        /// <summary>
        /// Sets the level items - Level 18
        /// 1 shapes
        /// </summary>
        void SetItemsLevel18()
        {
            //load 1
            Instantiate(loads[2], new Vector3(13, -1.2f, 0), Quaternion.identity, currentItems.transform);
            
            //stable variant A
            Instantiate(constructions[6], new Vector3(60.89f, 3.05f, 0), Quaternion.identity, currentItems.transform);
            
            // This uses the same prefab and coordinates as level 19's constructions[10] at x 65.8,
            // y 3.6, next to the constructions[6] spawned just above at x 60.89.
            Instantiate(constructions[10], new Vector3(65.8f, 3.6f, 0), Quaternion.identity, currentItems.transform);
            
            //obstacle variant A
            Instantiate(constructions[11], new Vector3(33.16f, 0.1f, 0), Quaternion.identity, currentItems.transform);
            
            //obstacle variant A
            Instantiate(constructions[11], new Vector3(87.4f, 0.1f, 0), Quaternion.identity, currentItems.transform);
            
            //show the flag on its proper place
            flag.transform.GetChild(0).localPosition = new Vector3(15.66f, 3.23f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 19
        /// 2 shapes
        /// </summary>
        void SetItemsLevel19()
        {
            // load 1
            Instantiate(loads[2], new Vector3(11.5f, -1.3f, 0), Quaternion.identity, currentItems.transform);
            
            // load 2
            Instantiate(loads[2], new Vector3(13.17f, -1.3f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3
            Instantiate(loads[2], new Vector3(14.87f, -1.3f, 0), Quaternion.identity, currentItems.transform);

            
            // load 4
            Instantiate(loads[2], new Vector3(65.85f, 4.6f, 0), Quaternion.identity, currentItems.transform);

        
            //stable variant B
            Instantiate(constructions[10], new Vector3(65.8f, 3.6f, 0), Quaternion.identity, currentItems.transform);

            //stable variant B
            Instantiate(constructions[10], new Vector3(114.55f, 3.6f, 0), Quaternion.identity, currentItems.transform);

            //stable variant B
            Instantiate(constructions[10], new Vector3(136.5f, 3.6f, 0), Quaternion.identity, currentItems.transform);
            
            // obstacle variant A
            Instantiate(constructions[11], new Vector3(33.15f, 0.1f, 0), Quaternion.identity, currentItems.transform);
            
            //stable variant A
            Instantiate(constructions[6], new Vector3(109.6f, 3.05f, 0), Quaternion.identity, currentItems.transform);

            //stable variant A
            Instantiate(constructions[6], new Vector3(131.6f, 3.05f, 0), Quaternion.identity, currentItems.transform);
            
            //stable variant A
            Instantiate(constructions[12], new Vector3(60.9f, 3.05f, 0), Quaternion.identity, currentItems.transform);
            
            //obstacle variant C
            Instantiate(constructions[3], new Vector3(93.6f, -2.1f, 0), Quaternion.identity, currentItems.transform);

            //change the position of the flag
            flag.transform.GetChild(0).localPosition = new Vector3(75.66f, 3.23f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 20
        /// 3 shapes
        /// </summary>
        void SetItemsLevel20()
        {
            // load 1
            Instantiate(loads[2], new Vector3(11.3f, -1.3f, 0), Quaternion.identity, currentItems.transform);
            
            // load 2
            Instantiate(loads[2], new Vector3(13.0f, -1.3f, 0), Quaternion.identity, currentItems.transform);

            // obstacle variant A
            Instantiate(constructions[11], new Vector3(33.15f, 0.1f, 0), Quaternion.identity, currentItems.transform);

            // obstacle variant A
            Instantiate(constructions[11], new Vector3(74.6f, 0.1f, 0), Quaternion.identity, currentItems.transform);

            // obstacle variant A
            Instantiate(constructions[11], new Vector3(120, 0.1f, 0), Quaternion.identity, currentItems.transform);

            // obstacle variant C
            Instantiate(constructions[3], new Vector3(65.3f, -2, 0), Quaternion.identity, currentItems.transform);
            
            // obstacle variant C
            Instantiate(constructions[3], new Vector3(107.6f, -2, 0), Quaternion.identity, currentItems.transform);

            //change the position of the flag
            flag.transform.GetChild(0).localPosition = new Vector3(55.66f, 3.23f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 21
        /// 4 shapes
        /// </summary>
        void SetItemsLevel21()
        {
            //load 1
            Instantiate(loads[2], new Vector3(12, -2.5f, 0), Quaternion.identity, currentItems.transform);

            //load 1.1
            Instantiate(loads[0], new Vector3(29.25f, 4.12f, 0), Quaternion.identity, currentItems.transform);

            //load 1.2
            Instantiate(loads[0], new Vector3(29.25f, 3.67f, 0), Quaternion.identity, currentItems.transform);

            //load 1.3
            Instantiate(loads[1], new Vector3(160.75f, 1.55f, 0), Quaternion.identity, currentItems.transform);

            //load 1.4
            Instantiate(loads[1], new Vector3(160.75f, 0.2f, 0), Quaternion.identity, currentItems.transform);

            //load 1.5
            Instantiate(loads[1], new Vector3(160.75f, -1.14f, 0), Quaternion.identity, currentItems.transform);
            
            //variant A
            Instantiate(constructions[13], new Vector3(23.6f, 3.45f, 0), Quaternion.identity, currentItems.transform);
            
            //position the right flag
            flag.transform.position = new Vector3(175, -3.47f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 22
        /// 5 shapes
        /// </summary>
        void SetItemsLevel22()
        {
            // load 1
            Instantiate(loads[4], new Vector3(11, -2.7f, 0), Quaternion.identity, currentItems.transform);

            // load 2 SHAPE
            Instantiate(loads[1], new Vector3(11, -1.8f, 0), Quaternion.identity, currentItems.transform);

            // variant D
            Instantiate(constructions[4], new Vector3(47.77f, -2.2f, 0), Quaternion.identity, currentItems.transform);

            // variant B stable
            Instantiate(constructions[7], new Vector3(144, -2.1f, 0), Quaternion.identity, currentItems.transform);

            // obstacle variant A
            Instantiate(constructions[11], new Vector3(160, -1.5f, 0), Quaternion.identity, currentItems.transform);

            //position the right flag
            flag.transform.position = new Vector3(175, -3.47f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 23
        /// </summary>
        void SetItemsLevel23()
        {
            // load 1
            Instantiate(loads[0], new Vector3(6.4f,  -3.8f, 0), Quaternion.identity, currentItems.transform);

            // variant A stable
            (Instantiate(constructions[11], new Vector2(65, -1.5f), Quaternion.identity, currentItems.transform)).GetComponentInChildren<LoseTrigger>().isJeep = true;

            // variant E stable
            Instantiate(constructions[14], new Vector2(16.4f, 1.5f), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>().InitializeJeepTrigger(vehicleManager, Vector3.zero);
            
            //position the right flag
            flag.transform.position = new Vector3(80, -3.47f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 24
        /// </summary>
        void SetItemsLevel24()
        {
            // A single variable is reused for every obstacle that needs changes after spawning.
            // Each block assigns it before reading it, so moving a block cannot pick up the
            // previous obstacle.
            GameObject instance;
            
            // load 1 OBJECT
            Instantiate(loads[1], new Vector2(46.2f, 2f), Quaternion.identity, currentItems.transform);
            
            // load 1.1 OBJECT
            Instantiate(loads[1], new Vector2(46.2f, 3.35f), Quaternion.identity, currentItems.transform);
            
            // load 2 OBJECT
            Instantiate(loads[2], new Vector2(7.5f, -3.75f), Quaternion.identity, currentItems.transform);
            
            // load 3 OBJECT
            Instantiate(loads[2], new Vector2(46.3f, 4.5f), Quaternion.identity, currentItems.transform);

            // variant A stable
            instance = Instantiate(constructions[11], new Vector2(72, -1.5f), Quaternion.identity, currentItems.transform);
            // The LoseTrigger is looked up on the new instance right after Instantiate, so isJeep
            // is set before the object's first Update. GetComponentInChildren skips inactive
            // children and returns null when none is found, so the prefab must keep an active
            // LoseTrigger or this line throws. Only the first LoseTrigger found is flagged.
            instance.GetComponentInChildren<LoseTrigger>().isJeep = true;

            // GetComponentsInChildren also returns the renderer on the root object, so every
            // active sprite of this obstacle is tinted, not only its children. Setting
            // SpriteRenderer.color changes only this instance, and the prefab asset keeps its own
            // colours.
            foreach(SpriteRenderer s in instance.GetComponentsInChildren<SpriteRenderer>()) 
            {
                s.color = blackObstacleColor;
            }
            
            // variant A stable
            instance = Instantiate(constructions[11], new Vector2(86.8f, -1.45f), Quaternion.identity, currentItems.transform);
            // Same rule as the first black obstacle: the LoseTrigger must be active in the prefab,
            // or this throws before the tint is applied.
            instance.GetComponentInChildren<LoseTrigger>().isJeep = true;

            // All renderers, the root included, get the black tint so this copy matches the other
            // jeep obstacles in the level.
            foreach(SpriteRenderer s in instance.GetComponentsInChildren<SpriteRenderer>()) 
            {
                s.color = blackObstacleColor;
            }
            
            // variant A stable
            instance = Instantiate(constructions[11], new Vector2(56.2f, -1.5f), Quaternion.identity, currentItems.transform);
            // Same rule as the first black obstacle: the prefab must have an active LoseTrigger.
            // The position is left of the two earlier blocks, and spawn order does not depend on
            // x.
            instance.GetComponentInChildren<LoseTrigger>().isJeep = true;

            // All renderers are tinted black to mark this obstacle as a jeep obstacle, as with the
            // two above.
            foreach(SpriteRenderer s in instance.GetComponentsInChildren<SpriteRenderer>()) 
            {
                s.color = blackObstacleColor;
            }

            // variant F ballon
            instance = Instantiate(constructions[0], new Vector3(41.25f,  1.3f, 0), Quaternion.identity, currentItems.transform);
            // Only the second SpriteRenderer in this prefab's hierarchy is tinted, so the balloon
            // keeps its other colours. GetComponentsInChildren includes the root and lists
            // renderers in hierarchy order. Reordering the prefab's children changes which part
            // turns black, and a prefab with fewer than two renderers throws
            // IndexOutOfRangeException here.
            instance.GetComponentsInChildren<SpriteRenderer>()[1].color = blackObstacleColor;
            
            // obstacle variant C movable
            Instantiate(constructions[3], new Vector3(59.6f, -3.6f, 0), Quaternion.identity, currentItems.transform);
            
            // variant E stable
            Instantiate(constructions[14], new Vector2(16.4f, 1.5f), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>().InitializeJeepTrigger(vehicleManager, Vector3.zero);

            //position the right flag
            flag.transform.position = new Vector3(100, -3.49f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 25 
        /// </summary>
        void SetItemsLevel25()
        {
            // load 1
            Instantiate(loads[0], new Vector3(42f,  -3.8f, 0), Quaternion.identity, currentItems.transform);
            
            // load 2
            Instantiate(loads[3], new Vector2(77.3f, -1.3f), Quaternion.identity, currentItems.transform);
            
            // load 3
            Instantiate(loads[3], new Vector2(98.3f, -1.3f), Quaternion.identity, currentItems.transform);

            // variant A stable
            var instance = Instantiate(constructions[11], new Vector2(110, -1.5f), Quaternion.identity, currentItems.transform);
            // A fresh constructions[11] clone is flagged before its first Update. A prefab with no
            // active LoseTrigger makes this line throw.
            instance.GetComponentInChildren<LoseTrigger>().isJeep = true;

            // Every SpriteRenderer on this obstacle, root included, is tinted, so it looks the
            // same as the level 24 black obstacles.
            foreach(SpriteRenderer s in instance.GetComponentsInChildren<SpriteRenderer>()) 
            {
                s.color = blackObstacleColor;
            }
            
            // variant A stable
            instance = Instantiate(constructions[11], new Vector2(83, 0.75f), Quaternion.identity, currentItems.transform);
            // The second obstacle sits higher, at y 0.75 instead of -1.5, but follows the same
            // rule: it needs an active LoseTrigger or this throws.
            instance.GetComponentInChildren<LoseTrigger>().isJeep = true;

            // All of its renderers are tinted black like the first.
            foreach(SpriteRenderer s in instance.GetComponentsInChildren<SpriteRenderer>()) 
            {
                s.color = blackObstacleColor;
            }

            // variant E stable
            Instantiate(constructions[14], new Vector2(16.4f, 1.5f), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>().InitializeJeepTrigger(vehicleManager, new Vector3(16, 0));
            
            // variant AA1 stable
            Instantiate(constructions[1], new Vector2(69.4f, 6.1f), Quaternion.identity, currentItems.transform);

            // variant AA2 stable
            Instantiate(constructions[1], new Vector2(90.51f, 6.1f), Quaternion.identity, currentItems.transform);

            //position the right flag
            flag.transform.position = new Vector3(120, -3.49f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 26 
        /// </summary>
        void SetItemsLevel26()
        {
            // load 1 OBJECT
            Instantiate(loads[1], new Vector3(57.2f,  -0.2f, 0), Quaternion.identity, currentItems.transform);
            
            // load 2
            Instantiate(loads[0], new Vector2(66.8f, -1.3f), Quaternion.identity, currentItems.transform);
            
            // load 3
            Instantiate(loads[3], new Vector3(110, 1.435f, 0), Quaternion.identity, currentItems.transform);
            
            // load 4
            Instantiate(loads[2], new Vector2(99, -1.4f), Quaternion.identity, currentItems.transform);

            // variant D stable
            Instantiate(constructions[4], new Vector3(40.9f, -2.23f, 0), Quaternion.identity, currentItems.transform);
            
            // variant B stable
            Instantiate(constructions[3], new Vector3(110, 2.478f, 0), Quaternion.identity, currentItems.transform);
            
            // variant E stable
            Instantiate(constructions[14], new Vector2(16.4f, 1.5f), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>().InitializeJeepTrigger(vehicleManager, Vector3.zero);
            
            // variant AA2 stable
            Instantiate(constructions[1], new Vector2(90.51f, 6.1f), Quaternion.identity, currentItems.transform);
            
            // variant A stable
            var instance = Instantiate(constructions[11], new Vector2(110, -1.5f), Quaternion.identity, currentItems.transform);
            // This is the same setup as level 25's first black obstacle at x 110, y -1.5. It needs
            // an active LoseTrigger in the prefab, or this line throws.
            instance.GetComponentInChildren<LoseTrigger>().isJeep = true;

            // All renderers, the root included, are tinted black.
            foreach(SpriteRenderer s in instance.GetComponentsInChildren<SpriteRenderer>()) 
            {
                s.color = blackObstacleColor;
            }

            //position the right flag
            flag.transform.position = new Vector3(120, -3.49f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 27
        /// </summary>
        void SetItemsLevel27()
        {
            // load 1 OBJECT
            Instantiate(loads[0], new Vector3(51.2f, -1f, 0), Quaternion.identity, currentItems.transform);
            
            // load 1.1 OBJECT
            Instantiate(loads[0], new Vector3(63, -1f, 0), Quaternion.identity, currentItems.transform);
            
            // load 2 OBJECT
            Instantiate(loads[1], new Vector3(7.95f, -3.5f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3 OBJECT
            Instantiate(loads[1], new Vector3(61, -2.3f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3.1 OBJECT
            Instantiate(loads[1], new Vector3(52.7f, -2.3f, 0), Quaternion.identity, currentItems.transform);
            
            // variant E stable
            Instantiate(constructions[14], new Vector2(16.4f, 1.5f), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>().InitializeJeepTrigger(vehicleManager, Vector3.zero);
            
            // variant E stable
            Instantiate(constructions[14], new Vector2(83.6f, 3.95f), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>().InitializeJeepTrigger(vehicleManager, new Vector3(-22, 0, 0));
            
            // variant A stable
            var instance = Instantiate(constructions[11], new Vector2(110, -1.5f), Quaternion.identity, currentItems.transform);
            // This obstacle sits at x 110, past the level 27 jeep triggers at 16.4 and 83.6. It
            // needs an active LoseTrigger in the prefab, or this line throws.
            instance.GetComponentInChildren<LoseTrigger>().isJeep = true;

            // All of its sprites, the root included, are tinted black.
            foreach(SpriteRenderer s in instance.GetComponentsInChildren<SpriteRenderer>()) 
            {
                s.color = blackObstacleColor;
            }

            //position the right flag
            flag.transform.position = new Vector3(120, -3.49f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 28 
        /// </summary>
        void SetItemsLevel28()
        {
            // load 2 OBJECT
            Instantiate(loads[1], new Vector3(7.95f,  -3.5f, 0), Quaternion.identity, currentItems.transform);
            
            // load 4 OBJECT
            Instantiate(loads[1], new Vector3(77.13f, -1.4f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3 OBJECT
            Instantiate(loads[4], new Vector2(118.5f, -3.8f), Quaternion.identity, currentItems.transform);

            // variant D stable
            Instantiate(constructions[4], new Vector3(40.9f, -2.23f, 0), Quaternion.identity, currentItems.transform);
            
            // variant B stable
            Instantiate(constructions[7], new Vector3(132, -2.1f, 0), Quaternion.identity, currentItems.transform);
            
            // variant E stable
            Instantiate(constructions[14], new Vector2(16.4f, 1.5f), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>().InitializeJeepTrigger(vehicleManager, Vector3.zero);
            
            // variant E stable
            Instantiate(constructions[14], new Vector2(62.8f, 4), Quaternion.identity, currentItems.transform).GetComponent<JeepTrigger>().InitializeJeepTrigger(vehicleManager, new Vector3(-16, 0, 0));

            //position the right flag
            flag.transform.position = new Vector3(140, -3.49f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 29 
        /// </summary>
        void SetItemsLevel29()
        {
            // load 2 OBJECT
            Instantiate(loads[1], new Vector3(10.7f,  -1.8f, 0), Quaternion.identity, currentItems.transform);
            
            // load 4 OBJECT
            Instantiate(loads[1], new Vector3(12.7f, -1.8f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3 OBJECT
            Instantiate(loads[1], new Vector3(117f, -1.8f, 0), Quaternion.identity, currentItems.transform);
            
            // load 5 OBJECT
            Instantiate(loads[0], new Vector2(11.75f, -2.75f), Quaternion.identity, currentItems.transform);

            //position the right flag
            flag.transform.position = new Vector3(140, -3.63f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 30 
        /// </summary>
        void SetItemsLevel30()
        {
            // load 2 OBJECT
            Instantiate(loads[1], new Vector3(11f,  -2.3f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3 OBJECT
            Instantiate(loads[1], new Vector3(13f, -2.3f, 0), Quaternion.identity, currentItems.transform);
            
            // load 5 OBJECT
            Instantiate(loads[0], new Vector3(77.13f, -3.45f, 0), Quaternion.identity, currentItems.transform);
            
            // load 2
            Instantiate(loads[3], new Vector3(142.8f, -1.5f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3
            Instantiate(loads[3], new Vector3(161.8f, -1.8f, 0), Quaternion.identity, currentItems.transform);
            
            // load 4
            Instantiate(loads[3], new Vector3(170, -2.7f, 0), Quaternion.identity, currentItems.transform);

            //variant AA1
            Instantiate(constructions[1], new Vector3(111.49f, 5.98f, 0), Quaternion.identity, currentItems.transform);
            
            //variant AA1
            Instantiate(constructions[1], new Vector3(134.24f, 5.98f, 0), Quaternion.identity, currentItems.transform);
            
            //variant AA1
            Instantiate(constructions[1], new Vector3(154.25f, 5.65f, 0), Quaternion.identity, currentItems.transform);

            //position the right flag
            flag.transform.position = new Vector3(180, -3.63f, 0);
        }

    #endregion


    #region LEVELS 31 - 35

        /// <summary>
        /// Sets the level items - Level 31
        /// </summary>
        void SetItemsLevel31()
        {   
            // load 1 OBJECT
            Instantiate(loads[1], new Vector3(12.9f,  -1.8f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3 OBJECT
            Instantiate(loads[1], new Vector3(10.7f, -1.8f, 0), Quaternion.identity, currentItems.transform);
            
            // load 5 OBJECT
            Instantiate(loads[4], new Vector3(11.8f, -2.75f, 0), Quaternion.identity, currentItems.transform);
            
            // variant E stable
            Instantiate(constructions[11], new Vector3(122.5f, -1.15f, 0), Quaternion.identity, currentItems.transform);
            
            // variant B stable
            Instantiate(constructions[7], new Vector3(114.7f, -1.7f, 0), Quaternion.identity, currentItems.transform);
            
            // variant B stable
            Instantiate(constructions[7], new Vector3(174.6f, -1.95f, 0), Quaternion.identity, currentItems.transform);
            
            // variant A movable
            Instantiate(constructions[15], new Vector3(64.61f, -3.62f, 0), Quaternion.identity, currentItems.transform);

            //position the right flag
            flag.transform.position = new Vector3(180, -3.63f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 32
        /// </summary>
        void SetItemsLevel32()
        {   
            // load 1 OBJECT
            Instantiate(loads[1], new Vector3(12.7f,  -2.2f, 0), Quaternion.identity, currentItems.transform);
            
            // variant D stable
            Instantiate(constructions[4], new Vector3(35.26f, -2.29f, 0), Quaternion.identity, currentItems.transform);
            
            // variant D stable
            Instantiate(constructions[4], new Vector3(68.03f, -2.29f, 0), Quaternion.identity, currentItems.transform);
            
            // variant E stable
            Instantiate(constructions[11], new Vector3(100.5f, -0.75f, 0), Quaternion.identity, currentItems.transform);
            
            // variant A stable
            Instantiate(constructions[11], new Vector3(125.5f, -1, 0), Quaternion.identity, currentItems.transform);
            
            // variant A stable
            Instantiate(constructions[11], new Vector3(150.5f, -1.1f, 0), Quaternion.identity, currentItems.transform);

            //position the right flag
            flag.transform.position = new Vector3(170, -3.45f, 0);
        }

    /// <summary>
        /// Sets the level items - Level 33
        /// </summary>
        void SetItemsLevel33()
        {   
            // load 1 OBJECT
            Instantiate(loads[1], new Vector3(11.25f,  -2.2f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3 item 2
            Instantiate(loads[3], new Vector3(13.1f, -2.45f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3 item 3
            Instantiate(loads[3], new Vector3(14.2f, -2.45f, 0), Quaternion.identity, currentItems.transform);
            
            // load 3 item 1
            Instantiate(loads[3], new Vector3(119.5f, -2.2f, 0), Quaternion.identity, currentItems.transform);
            
            // load 5 item 1
            Instantiate(loads[0], new Vector3(126.4f, -0.8f, 0), Quaternion.identity, currentItems.transform);
            
            // variant AA1 stable
            Instantiate(constructions[1], new Vector3(95.78f, 7.34f, 0), Quaternion.identity, currentItems.transform);
            
            // variant AA1 stable
            Instantiate(constructions[1], new Vector3(139.5f, 7.34f, 0), Quaternion.identity, currentItems.transform);
            
            // variant F movable
            Instantiate(constructions[16], new Vector3(64.1f, -1, 0), Quaternion.identity, currentItems.transform);

            //position the right flag
            flag.transform.position = new Vector3(160, -3.45f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 34
        /// </summary>
        void SetItemsLevel34()
        {   
            // load 1 OBJECT
            Instantiate(loads[1], new Vector3(12, -2.3f, 0), Quaternion.identity, currentItems.transform);
            
            // variant G movable
            Instantiate(constructions[17], new Vector3(76.71f, -1, 0), Quaternion.identity, currentItems.transform);
            
            // variant D stable
            Instantiate(constructions[4], new Vector3(29.93f, -2.22f, 0), Quaternion.identity, currentItems.transform);
            
            // variant D stable
            Instantiate(constructions[5], new Vector3(125.01f, -2.22f, 0), Quaternion.identity, currentItems.transform);

            //position the right flag
            flag.transform.position = new Vector3(150, -3.65f, 0);
        }

        /// <summary>
        /// Sets the level items - Level 35
        /// </summary>
        void SetItemsLevel35()
        {   
            // load 5 OBJECT
            Instantiate(loads[0], new Vector3(11.6f, -2.74f, 0), Quaternion.identity, currentItems.transform);
            
            // load 5
            Instantiate(loads[0], new Vector3(11.6f, -2.29f, 0), Quaternion.identity, currentItems.transform);
            
            // load 5
            Instantiate(loads[0], new Vector3(11.6f, -1.84f, 0), Quaternion.identity, currentItems.transform);
            
            // load 5
            Instantiate(loads[0], new Vector3(11.6f, -1.38f, 0), Quaternion.identity, currentItems.transform);

            //position the right flag
            flag.transform.position = new Vector3(160, -3.45f, 0);
        }
    

    #endregion

   
}
