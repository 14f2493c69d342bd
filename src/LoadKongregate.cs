/*
 * Spawns the Kongregate prefab at this object's position only when nothing tagged "Kongregate"
 * exists yet, so reloading scenes adds no duplicates.
 */
using System;
using UnityEngine;


[Serializable]
public class LoadKongregate : MonoBehaviour
{
    public GameObject Kongregate;

    public void Start ()
    {
        if (GameObject.FindGameObjectWithTag("Kongregate") == null)
        Instantiate (Kongregate, transform.position, Quaternion.identity);
    }
    
    public void Main()
    {
    }
}
