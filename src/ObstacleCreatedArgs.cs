/*
 * Carries an obstacle's index and its pivot object as settable properties.
 */
using UnityEngine;

public class ObstacleCreatedArgs
{
    public ObstacleCreatedArgs(int index, GameObject pivot)
    {
        this.index = index;
        this.obstaclePivot = pivot;
    }

    public int index { get; set; }
    
    public GameObject obstaclePivot { get; set; }
}
