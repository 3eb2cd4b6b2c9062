/*
 * Activates its GameObject on Start, and its public Destroy method deactivates it rather than
 * destroying it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class MiniCameraScript : MonoBehaviour
{	
    public void Start()
    {
        gameObject.SetActive(true);
    }
	
    public void Update()
    {
    }
	
    public void Destroy()
    {
        gameObject.SetActive(false);
    }
	
	public void Main()
	{
		
	}
}
