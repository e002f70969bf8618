/*
 * Builds the playfield for the level stored in SerializationData.currentData.currentLevel.
 * SetItems first destroys the previous item root and vehicles. It then spawns the level's item
 * prefab, vehicle or vehicles, terrain strips and finish flag, and passes the new references and
 * settings to VehicleManager, ParallaxScroll and HelicopterActivator. Per-level settings sit in
 * parallel 100-entry arrays indexed by the level number. SetItems ends by invoking a
 * SetItemsLevelN method by name, which places loads and constructions under currentItems and moves
 * flag, so it depends on both having just been set.
 */
using UnityEngine;

public partial class ItemsManager : MonoBehaviour
{
	/// <summary>
	/// Reassigned on every SetItems call from the newly spawned item prefab; random background
	/// strips are parented under it.
	/// </summary>
	[HideInInspector]
	public BackgroundRewinder backgroundRewinder;

	/// <summary>
	/// Receives the horizontal border range for the level at the end of SetItems.
	/// </summary>
	public HelicopterActivator helicopterActivator;

	/// <summary>
	/// SetItems fills in this manager's vehicle references, smoke references and type for the
	/// level.
	/// </summary>
	public VehicleManager vehicleManager;

	/// <summary>
	/// The grass and grassFlag prefabs are used when the level's terrain number is not 3; water and
	/// waterFlag are used when it is 3.
	/// </summary>
	public GameObject grass;

	public GameObject grassFlag;

	public GameObject water;

	public GameObject waterFlag;

	/// <summary>
	/// Created by SetItems as a child of currentItems, then positioned by the SetItemsLevelN
	/// method, so it is destroyed together with the item root.
	/// </summary>
	private GameObject flag;

	public ParallaxScroll parallaxScroll;

	/// <summary>
	/// Indexed directly by the current level number.
	/// </summary>
	public GameObject[] itemsPrefabs;

	/// <summary>
	/// Root of everything spawned for one level, so one Destroy call on it clears loads,
	/// constructions, grass or water, and the flag.
	/// </summary>
	[HideInInspector]
	public GameObject currentItems;

	/// <summary>
	/// Indexed by terrain number; only read on non-water terrain.
	/// </summary>
	public Color[] grassColors;

	/// <summary>
	/// Indexed by vehicle numbers 0 to 5; vehicle number 6 spawns index 4 twice.
	/// </summary>
	public GameObject[] vehicles;

	private GameObject currentVehicle;

	/// <summary>
	/// Only reassigned when the level's vehicle number is 6, but destroyed at the start of every
	/// SetItems call.
	/// </summary>
	private GameObject currentVehicle2;

	/// <summary>
	/// The level methods pick loads and constructions by fixed index, so reordering these arrays
	/// changes what every level spawns.
	/// </summary>
	public GameObject[] loads;

	public GameObject[] constructions;

	/// <summary>
	/// Terrain index per level, from 0 to 7. It selects the parallax background set, the grass
	/// colour and a block of ten background packages. The value 3 switches SetItems to the water
	/// branch.
	/// </summary>
	private int[] terrainNumbers = new int[100]
	{
		0, 0, 0, 0, 0, 0, 0, 1, 1, 1,
		1, 1, 1, 2, 2, 2, 3, 3, 3, 3,
		3, 2, 2, 4, 4, 4, 4, 4, 4, 5,
		5, 5, 5, 5, 5, 5, 5, 5, 5, 5,
		5, 4, 4, 4, 4, 4, 4, 2, 2, 2,
		2, 3, 3, 3, 3, 3, 3, 3, 3, 3,
		3, 2, 2, 6, 6, 6, 6, 6, 6, 6,
		6, 6, 6, 6, 6, 0, 0, 0, 1, 1,
		1, 1, 1, 1, 1, 0, 0, 0, 7, 7,
		7, 7, 7, 7, 7, 7, 7, 7, 7, 7
	};

	/// <summary>
	/// Per-level time values indexed by level number, alongside the other per-level tables.
	/// </summary>
	[HideInInspector]
	public float[] levelTime = new float[100]
	{
		43f, 37f, 62f, 59f, 52f, 74f, 63f, 88f, 71f, 70f,
		77f, 95f, 83f, 134f, 136f, 150f, 48f, 55f, 53f, 81f,
		70f, 107f, 109f, 38f, 68f, 81f, 69f, 81f, 106f, 104f,
		146f, 154f, 96f, 118f, 110f, 147f, 156f, 116f, 143f, 157f,
		143f, 108f, 93f, 143f, 149f, 100f, 165f, 154f, 102f, 140f,
		112f, 83f, 70f, 83f, 53f, 74f, 91f, 94f, 79f, 86f,
		85f, 144f, 135f, 65f, 116f, 124f, 125f, 105f, 113f, 108f,
		158f, 95f, 142f, 121f, 114f, 127f, 124f, 71f, 114f, 143f,
		97f, 129f, 146f, 143f, 90f, 108f, 148f, 180f, 135f, 93f,
		149f, 119f, 125f, 148f, 115f, 141f, 118f, 127f, 93f, 134f
	};

	/// <summary>
	/// Per-level gold amounts indexed by level number.
	/// </summary>
	[HideInInspector]
	public int[] baseGold = new int[100]
	{
		400, 400, 500, 500, 500, 500, 500, 500, 500, 500,
		500, 500, 500, 500, 600, 600, 400, 500, 500, 500,
		500, 500, 500, 500, 600, 500, 600, 500, 500, 500,
		600, 600, 600, 600, 500, 500, 500, 600, 600, 600,
		500, 500, 600, 500, 600, 500, 600, 500, 600, 500,
		500, 500, 500, 500, 500, 600, 600, 600, 500, 600,
		600, 600, 600, 600, 600, 600, 600, 600, 600, 600,
		600, 600, 600, 600, 600, 600, 600, 600, 600, 600,
		600, 500, 600, 500, 600, 600, 600, 600, 600, 600,
		600, 600, 600, 600, 600, 600, 600, 600, 600, 600
	};

	/// <summary>
	/// Right-hand border per level. It becomes the helicopter's maximum border and sets how many
	/// background strips are laid down on non-water terrain.
	/// </summary>
	[HideInInspector]
	public float[] levelMaxBorders = new float[100]
	{
		65f, 70f, 100f, 95f, 95f, 105f, 110f, 115f, 115f, 115f,
		125f, 125f, 130f, 165f, 140f, 185f, 85f, 105f, 105f, 165f,
		145f, 180f, 180f, 85f, 105f, 125f, 125f, 125f, 145f, 145f,
		185f, 185f, 175f, 165f, 155f, 165f, 185f, 165f, 175f, 205f,
		165f, 175f, 175f, 195f, 235f, 185f, 235f, 175f, 165f, 175f,
		145f, 175f, 145f, 175f, 115f, 145f, 175f, 175f, 175f, 175f,
		175f, 170f, 150f, 115f, 175f, 210f, 195f, 175f, 175f, 195f,
		215f, 180f, 235f, 235f, 205f, 155f, 165f, 135f, 165f, 200f,
		185f, 185f, 195f, 195f, 140f, 165f, 165f, 190f, 185f, 185f,
		205f, 150f, 175f, 210f, 195f, 185f, 185f, 185f, 165f, 215f
	};

	/// <summary>
	/// Vehicle choice per level, from 0 to 6. Values 0 to 5 index vehicles directly, and 6 means
	/// two copies of vehicles[4]. The same number also decides VehicleManager.type.
	/// </summary>
	private int[] vehicleNumbers = new int[100]
	{
		0, 0, 0, 0, 1, 0, 1, 1, 1, 1,
		1, 0, 0, 0, 1, 1, 4, 4, 4, 4,
		4, 1, 1, 3, 3, 3, 3, 3, 3, 2,
		2, 2, 2, 2, 2, 2, 2, 2, 2, 2,
		2, 3, 3, 3, 3, 3, 3, 0, 0, 0,
		0, 4, 4, 4, 4, 6, 6, 6, 6, 6,
		6, 0, 0, 5, 5, 5, 5, 5, 5, 5,
		5, 5, 5, 5, 5, 0, 0, 0, 1, 1,
		5, 5, 5, 1, 1, 0, 0, 0, 5, 5,
		0, 1, 0, 5, 5, 5, 1, 5, 5, 5
	};

	/// <summary>
	/// Grouped in blocks of ten per terrain: terrain t uses indices t*10 to t*10+9. Terrain numbers
	/// reach 7, so the highest index used is 79.
	/// </summary>
	public GameObject[] backgroundPackages;

	public Color blackObstacleColor;

	/// <summary>
	/// Each SetItemsLevelN method runs only through the by-name Invoke at the end of SetItems,
	/// after currentItems and flag exist. Positions are world coordinates, and parenting to
	/// currentItems removes the items on the next SetItems call.
	/// </summary>
	private void SetItemsLevel0()
	{
		Object.Instantiate(loads[0], new Vector3(11f, -2.8f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(60f, -3.49f, 0f);
	}

	private void SetItemsLevel1()
	{
		Object.Instantiate(loads[1], new Vector3(55.5f, -0.68f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(47.8f, -0.68f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(65f, -2f, 0f);
	}

	private void SetItemsLevel2()
	{
		Object.Instantiate(loads[0], new Vector3(11f, -2.8f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(95f, -3.5f, 0f);
	}

	private void SetItemsLevel3()
	{
		Object.Instantiate(loads[0], new Vector3(11f, -2.83f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(12.5f, -2.1f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(10f, -2.1f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(47.38f, 2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(47.38f, 3.3f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(47.38f, 4.65f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[0], new Vector3(42.5f, 1.37f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[3], new Vector3(60.8f, -3.62f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(90f, -3.6f, 0f);
	}

	private void SetItemsLevel4()
	{
		Object.Instantiate(loads[3], new Vector3(12.8f, -2.6f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[0], new Vector3(9.5f, -2.8f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[1], new Vector3(50.7f, 7.9f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(90f, -3.63f, 0f);
	}

	private void SetItemsLevel5()
	{
		Object.Instantiate(loads[0], new Vector3(81f, -1.94f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[0], new Vector3(81f, -2.45f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(74.3f, -3f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(74.3f, -1.6f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(100f, -2.4f, 0f);
	}

	private void SetItemsLevel6()
	{
		Object.Instantiate(loads[2], new Vector3(9.5f, -2.6f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(12f, -2.6f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[3], new Vector3(46.8f, 4.4f, 0f), Quaternion.identity, currentItems.transform);
		// The spawned construction's LoseTrigger child is switched on here, so only this level's
		// copy of that construction has it activated.
		Object.Instantiate(constructions[2], new Vector3(41.9f, 3.97f, 0f), Quaternion.identity, currentItems.transform).GetComponentInChildren<LoseTrigger>().activated = true;
		Object.Instantiate(constructions[1], new Vector3(88.6f, 4.88f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(105f, -3.65f, 0f);
	}

	private void SetItemsLevel7()
	{
		Object.Instantiate(loads[1], new Vector3(59.6f, -0.42f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(59.6f, -1.75f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[0], new Vector3(9.5f, -2.5f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(13f, -2.5f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[3], new Vector3(63.6f, -3.5f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(110f, -3.63f, 0f);
	}

	private void SetItemsLevel8()
	{
		Object.Instantiate(loads[1], new Vector3(11f, -2.3f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[4], new Vector3(30.25f, -2.18f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[5], new Vector3(85.6f, -2.165f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(110f, -3.63f, 0f);
	}

	private void SetItemsLevel9()
	{
		Object.Instantiate(loads[1], new Vector3(11f, -2.2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(100.58f, -1.41f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(100.58f, -0.14f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[0], new Vector3(100.55f, -2.3f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[4], new Vector3(30.25f, -2.18f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(110f, -2.08f, 0f);
	}

	private void SetItemsLevel10()
	{
		Object.Instantiate(loads[1], new Vector3(54f, -2.1f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(88.2f, 4.9f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(88.2f, 6.2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(11.28f, -2.58f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[0], new Vector3(83.3f, 4.31f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(120f, -3.55f, 0f);
	}

	private void SetItemsLevel11()
	{
		Object.Instantiate(loads[3], new Vector3(44.28f, -1.87f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[3], new Vector3(49.35f, -3f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[0], new Vector3(11f, -2.7f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[1], new Vector3(82.8f, 7.8f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[1], new Vector3(101.42f, 7.8f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(120f, -3.55f, 0f);
	}

	private void SetItemsLevel12()
	{
		Object.Instantiate(loads[1], new Vector3(9.97f, -2.45f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[3], new Vector3(12.56f, -2.57f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[4], new Vector3(30.25f, -2.18f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[5], new Vector3(99.94f, -2.16f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[1], new Vector3(68.05f, 7.1f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(125f, -3.63f, 0f);
	}

	private void SetItemsLevel13()
	{
		Object.Instantiate(loads[1], new Vector3(108.16f, -1.13f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(13.09f, -2.48f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[4], new Vector3(9.36f, -2.81f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[7], new Vector3(68.7f, -2.1f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(160f, -3.5f, 0f);
	}

	private void SetItemsLevel14()
	{
		Object.Instantiate(loads[2], new Vector3(12.8f, -2.56f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(10.6f, -2.53f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(8.5f, -2.6f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[0], new Vector3(35.9f, 3.92f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(53.4f, 4.26f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[1], new Vector3(71.9f, 4.26f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[8], new Vector3(30.39f, 3.61f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[9], new Vector3(48.48f, 3.61f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[9], new Vector3(66.92f, 3.61f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(135f, -2.2f, 0f);
	}

	private void SetItemsLevel15()
	{
		Object.Instantiate(loads[2], new Vector3(9.7f, -2.53f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(7.58f, -2.6f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[3], new Vector3(26.1f, 4.1f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[4], new Vector3(53.1f, 3.9f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[7], new Vector3(119.67f, 1.71f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[7], new Vector3(169.75f, -2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[9], new Vector3(21.1f, 3.61f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[8], new Vector3(47.5f, 3.61f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[1], new Vector3(132.31f, 7.94f, 0f), Quaternion.identity, currentItems.transform);
		flag.transform.position = new Vector3(180f, -3.47f, 0f);
	}

	private void SetItemsLevel16()
	{
		Object.Instantiate(loads[2], new Vector3(11.41f, -1.2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(12.96f, -1.2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(14.49f, -1.2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[3], new Vector3(35.55f, -2.1f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[3], new Vector3(52.97f, -2.1f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[3], new Vector3(70.08f, -2.1f, 0f), Quaternion.identity, currentItems.transform);
		// Moves the flag's first child in local space instead of moving the flag itself, so the
		// flag root keeps its prefab position.
		flag.transform.GetChild(0).localPosition = new Vector3(-4.34f, 3.23f, 0f);
	}

	private void SetItemsLevel17()
	{
		Object.Instantiate(loads[2], new Vector3(11.41f, -1.2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(12.96f, -1.2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(loads[2], new Vector3(14.49f, -1.2f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[6], new Vector3(27.75f, 3.05f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[6], new Vector3(51.13f, 3.05f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[6], new Vector3(76.65f, 3.05f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[10], new Vector3(32.66f, 3.6f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[10], new Vector3(56.06f, 3.6f, 0f), Quaternion.identity, currentItems.transform);
		Object.Instantiate(constructions[10], new Vector3(81.56f, 3.6f, 0f), Quaternion.identity, currentItems.transform);
		// Same as the level before it: only the flag's first child is offset locally, here to
		// 15.66 on x.
		flag.transform.GetChild(0).localPosition = new Vector3(15.66f, 3.23f, 0f);
	}

	/// <summary>
	/// Rebuilds the whole level. It clears the old objects, reads the per-level tables for
	/// currentLevel, spawns everything and configures the managers. Every table lookup uses
	/// currentLevel as the index, so a level number of 100 or more, or one past the end of
	/// itemsPrefabs, throws an index exception.
	/// </summary>
	public void SetItems()
	{
		// Unity destroys these objects at the end of the frame rather than at once. Children of
		// currentItems, such as loads, the flag and the background strips, go with it.
		if (currentItems != null)
		{
			Object.Destroy(currentItems);
		}
		if (currentVehicle != null)
		{
			Object.Destroy(currentVehicle);
		}
		if (currentVehicle2 != null)
		{
			Object.Destroy(currentVehicle2);
		}
		// The terrain number is read once and reused for the parallax set, the grass colour, the
		// package block and the water test.
		int terrainNumber = terrainNumbers[SerializationData.currentData.currentLevel];
		parallaxScroll.SetBackgrounds(terrainNumber);
		// Parented to this manager's transform, and becomes the parent of everything else spawned
		// below.
		currentItems = Object.Instantiate(itemsPrefabs[SerializationData.currentData.currentLevel], base.transform);
		// Vehicle numbers 0 to 5 index the vehicles array directly. Only 6 takes the two-vehicle
		// branch.
		if (vehicleNumbers[SerializationData.currentData.currentLevel] < 6)
		{
			currentVehicle = Object.Instantiate(vehicles[vehicleNumbers[SerializationData.currentData.currentLevel]], base.transform);
			// Only vehicle number 5 carries a TrainController that needs the VehicleManager passed
			// in.
			if (vehicleNumbers[SerializationData.currentData.currentLevel] == 5)
			{
				currentVehicle.GetComponent<TrainController>().SetParameters(vehicleManager);
			}
		}
		else
		{
			// Vehicle number 6: two copies of vehicles[4]. The second copy sits 11 units to the
			// right of the prefab's own position and is registered as vehicle2 along with its
			// smoke. In every other case vehicle2 is not reassigned here.
			currentVehicle = Object.Instantiate(vehicles[4], base.transform);
			currentVehicle2 = Object.Instantiate(vehicles[4], vehicles[4].transform.position + new Vector3(11f, 0f, 0f), Quaternion.identity, base.transform);
			vehicleManager.vehicle2 = currentVehicle2;
			vehicleManager.vehicle2Smoke = currentVehicle2.GetComponent<VehicleController>().smoke;
		}
		vehicleManager.vehicle = currentVehicle;
		// Every vehicle prefab reached here must carry a VehicleController, or GetComponent
		// returns null and reading smoke throws.
		vehicleManager.vehicleSmoke = currentVehicle.GetComponent<VehicleController>().smoke;
		int vehicleNumber = vehicleNumbers[SerializationData.currentData.currentLevel];
		// Maps the vehicle number to a type: 0, 1 and 2 give 1; 3 gives 3; 4 gives 2; 5 gives 5; 6
		// gives 4. Any other value leaves the previous type in place.
		if (vehicleNumber < 3)
		{
			vehicleManager.type = 1;
		}
		else if (vehicleNumber == 3)
		{
			vehicleManager.type = 3;
		}
		else if (vehicleNumber == 4)
		{
			vehicleManager.type = 2;
		}
		else if (vehicleNumber == 5)
		{
			vehicleManager.type = 5;
		}
		else if (vehicleNumber == 6)
		{
			vehicleManager.type = 4;
		}
		// The strip loops below parent to this transform or its first child, so the item prefab
		// must contain a BackgroundRewinder.
		backgroundRewinder = currentItems.GetComponentInChildren<BackgroundRewinder>();
		if (terrainNumber != 3)
		{
			// The float is cast to int before the integer division. For example, a border of 65
			// gives 80/15 = 5, which is raised to the minimum of 10. A border of 235 gives 250/15
			// = 16 strips.
			int stripCount = (int)(levelMaxBorders[SerializationData.currentData.currentLevel] + 15f) / 15;
			if (stripCount < 10)
			{
				stripCount = 10;
			}
			// Strips start at x = -20 and are spaced 10 apart, so 16 strips end at x = 130.
			float stripX = -20f;
			for (int i = 0; i < stripCount; i++)
			{
				// The float Random.Range includes both ends, so the cast yields 0 to 10. A 0
				// (chance about 1 in 10.9) leaves a gap. A 10 covers only 0.9 of the 10.9 range,
				// so it comes up slightly less often than 1 to 9.
				int packageNumber = (int)Random.Range(0f, 10.9f);
				if (packageNumber != 0)
				{
					// Picks one of the terrain's ten packages. For example, terrain 2 with a roll
					// of 4 gives index 2*10+4-1 = 23.
					Object.Instantiate(backgroundPackages[terrainNumber * 10 + packageNumber - 1], new Vector3(stripX, 0f, 0f), Quaternion.identity, backgroundRewinder.transform);
				}
				stripX += 10f;
			}
			// Each grass instance is tinted with the colour for its terrain. The flag is then
			// created, and the SetItemsLevelN call at the end positions it.
			Object.Instantiate(grass, currentItems.transform).GetComponent<SpriteRenderer>().color = grassColors[terrainNumber];
			flag = Object.Instantiate(grassFlag, currentItems.transform);
		}
		else
		{
			// The water prefab must have at least four children; the fourth one becomes the parent
			// for the water pieces.
			Transform waterPieces = Object.Instantiate(water, currentItems.transform).transform.GetChild(3);
			// One random shift between -100 and 0 is drawn, then added to the local x of every
			// child of the rewinder's first child, so they all move together.
			float backgroundOffset = Random.Range(-100f, 0f);
			for (int j = 0; j < backgroundRewinder.transform.GetChild(0).childCount; j++)
			{
				backgroundRewinder.transform.GetChild(0).GetChild(j).localPosition = new Vector3(backgroundOffset + backgroundRewinder.transform.GetChild(0).GetChild(j).localPosition.x, backgroundRewinder.transform.GetChild(0).GetChild(j).localPosition.y, 0f);
			}
			// Eight water pieces start at x = -25 and are spaced 30 apart, ending at x = 185. The
			// count does not depend on levelMaxBorders, unlike the grass strips. Each roll skips a
			// piece on 0, as in the grass loop.
			float waterPieceX = -25f;
			for (int k = 0; k < 8; k++)
			{
				int packageNumber = (int)Random.Range(0f, 10.9f);
				if (packageNumber != 0)
				{
					Object.Instantiate(backgroundPackages[terrainNumber * 10 + packageNumber - 1], new Vector3(waterPieceX, 0f, 0f), Quaternion.identity, waterPieces);
				}
				waterPieceX += 30f;
			}
			flag = Object.Instantiate(waterFlag, currentItems.transform);
		}
		// The helicopter's range runs from -15 to the level's right-hand border.
		helicopterActivator.heliBorderMax = levelMaxBorders[SerializationData.currentData.currentLevel];
		helicopterActivator.heliBorderMin = -15f;
		// Invoke looks up the method by its name string, so each level number needs a matching
		// SetItemsLevelN method on this component. The call is scheduled through Invoke rather
		// than made directly, and it relies on flag and currentItems having been assigned above.
		Invoke("SetItemsLevel" + SerializationData.currentData.currentLevel, 0f);
	}
}
