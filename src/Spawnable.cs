/*
 * A prefab paired with an integer weight, serializable for Unity's inspector.
 */
using UnityEngine;

[System.Serializable]
public class Spawnable
{
    public GameObject prefab;
    public int weight;
}
