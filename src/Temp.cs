/*
 * Empty component: Start, Update and Main do nothing.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
[System.Serializable]
public class Temp : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{

	}

	public void Main()
	{
	}
}
