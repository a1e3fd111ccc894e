/*
 * Spawns pooled enemies at this object's position, using the speed and facing set in the
 * inspector. Start spawns four at half-second intervals, while the first Update spawns four more
 * at once, so eight appear in total.
 */
using UnityEngine;
using System.Collections;

public class CreateEnemy : MonoBehaviour {

    public GameObject prefabs;
    public float moveSpeed;
    public MainTownController.Direction dir;
    private bool start = false;

    IEnumerator Start()
    {
        for (int i = 0; i < 4; )
        {
            yield return new WaitForSeconds(0.5f);
            SpawnEnemy(transform.position);
            i++;
        }
    }

    void SpawnEnemy(Vector3 position)
    {
        GameObject temp = EnemyObjectPool.GetInstance().GetObject(prefabs);
        temp.SendMessage("ResetEnemy");
        temp.GetComponent<BaseEnemy>().moveSpeed = moveSpeed;
        temp.transform.position = position;

        // A direction other than Left or Right leaves the rotation as the pool returned it. Right
        // turns the enemy 180 degrees about its own up axis.
        switch (dir)
        {
            case MainTownController.Direction.Left:
                temp.transform.rotation = Quaternion.identity;
                break;
            case MainTownController.Direction.Right:
                temp.transform.rotation = Quaternion.AngleAxis(180, temp.transform.up);
                break;
        }
        LevelManager.GetInstance();
    }

    void Update()
    {
        if (!start)
        {
            start = true;
            for (int i = 0; i < 4; i++)
            {
                SpawnEnemy(transform.position); 
            }
        }
    }
}
