/*
 * Each frame scrolls the material texture diagonally and reapplies the alpha and tiling fields.
 */
using System;
using UnityEngine;

using Object = UnityEngine.Object;

[System.Serializable]
public class WaterMovement : MonoBehaviour 
{
	public float speed = 0.7f;
	
	public float alpha = 0.5f;
	public float waveScale = 3;
	
	public void Update () 
	{
		// PingPong runs from 0 to 100 and back, so offset swings between 0 and 15; at speed 0.7
		// one sweep takes about 143 seconds.
		var offset = Mathf.PingPong (Time.time*speed, 100.0f)*0.15f;
	
		
	
		renderer.material.mainTextureOffset = new Vector2(offset,offset);
	
		var color= renderer.material.color;
		color.a = alpha;
				
		renderer.material.color= color;
		renderer.material.mainTextureScale = new Vector2(waveScale, waveScale);
	}
	
	public void Main()
	{
	}
}
