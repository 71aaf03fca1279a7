/*
 * Marks one customer spot as occupied or free, and holds the walk-in and walk-out durations that
 * Customer uses for its tweens.
 */
using UnityEngine;

public class CustomerStayPosition : MonoBehaviour {


    [Header("Managers")]
    public CustomerManager customerManager;

    public bool isOccupied;
    public float timeToReachPosition;
    public float timeToOutPosition;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
