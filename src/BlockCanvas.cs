/*
 * An empty component: Start and Update do nothing.
 */
using UnityEngine;

public class BlockCanvas : MonoBehaviour
{
	
    void Start()
    {
        
    }


    void Update()
    {
    }
}
