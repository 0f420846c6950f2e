/*
 * Spawns objects ahead of the player. The creator keeps a fixed distance in front of the player
 * along z, and each time it moves past a spacing threshold it clones a random prefab at its own x,
 * 20 units behind itself, then jumps to one of six preset x positions for the next spawn.
 */
using System;
using UnityEngine;

[Serializable]
public class Objects_Creator : MonoBehaviour
{
    /// <summary>
    /// Only the first object_qty entries can be picked, so object_qty must not exceed the array
    /// length.
    /// </summary>
    public GameObject[] @object;
    public int object_qty = 1;
    public int position = 1;
    public float position_01;
    public float position_02;
    public float position_03;
    public float position_04;
    public float position_05;
    public float position_06;
    public GameObject player;
    public float distance_to_create = 10;
    public float distance_actual;
    public float distance_created;
    public float distance_from_player = 200;

    public virtual void Start()
    {
        player = GameObject.Find("Player_Object");
        distance_actual = transform.position.z;
        distance_created = distance_actual;
    }

    public virtual void Update()
    {
        var pos = transform.position;
        // With the player at z 50 and the default offset of 200, the creator sits at z 250.
        pos.z = player.transform.position.z + distance_from_player;
        transform.position = pos;
        distance_actual = transform.position.z;

        // With a spacing of 10 and the last spawn at 250, the next spawn happens once z passes
        // 260. The threshold resets to the current z, so a large jump gives one spawn, not
        // several.
        if (!(distance_actual <= distance_created + distance_to_create))
        {
            distance_created = distance_actual;
            Create();
        }
    }

    public virtual void Create()
    {
        var clone = Instantiate(@object[UnityEngine.Random.Range(0, object_qty)]);
        var clone_pos = clone.transform.position;
        clone_pos.x = transform.position.x;
        clone.transform.position = clone_pos;
        clone_pos = clone.transform.position;
        clone_pos.z = transform.position.z - 20;
        clone.transform.position = clone_pos;
        // The integer Range excludes its maximum and gives 1 to 6; the chosen position applies to
        // the next clone, not the one just made.
        position = UnityEngine.Random.Range(1, 7);

        if (position == 1)
        {
            var pos = transform.position;
            pos.x = position_01;
            transform.position = pos;
        }

        if (position == 2)
        {
            var pos = transform.position;
            pos.x = position_02;
            transform.position = pos;
        }

        if (position == 3)
        {
            var pos = transform.position;
            pos.x = position_03;
            transform.position = pos;
        }

        if (position == 4)
        {
            var pos = transform.position;
            pos.x = position_04;
            transform.position = pos;
        }

        if (position == 5)
        {
            var pos = transform.position;
            pos.x = position_05;
            transform.position = pos;
        }

        if (position == 6)
        {
            var pos = transform.position;
            pos.x = position_06;
            transform.position = pos;
        }
    }
}
