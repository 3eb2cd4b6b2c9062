/*
 * Cycles the water objects on each key press: currentIndex advances and wraps to 0 after the last
 * one, every object is deactivated, then the current one is activated.
 */
using System;
using UnityEngine;

using Object = UnityEngine.Object;

[System.Serializable]
public class ChangeWater : MonoBehaviour
{
    public GameObject[] waters;

    private int currentIndex;

    // Update is called once per frame
    public void Update()
    {
        if (Input.anyKeyDown)
        {
            // With three waters, successive presses give index 1, 2, 0, 1.
            if (currentIndex < waters.Length - 1)
            {
                currentIndex++;
            }
            else
            {
                currentIndex = 0;
            }
            foreach (var water in waters)
            {
                water.SetActiveRecursively(false);
            }

            waters[currentIndex].SetActiveRecursively(true);
        }
    }

	public void Main()
	{
		
	}
}
