using UnityEngine;
using System;

public class NcDontActive : NcEffectBehaviour
{
	// Use this for initialization
	void Awake()
	{
		// Destroys its object on wake, so the object never stays in the scene.
		UnityEngine.Object.Destroy(gameObject);
	}
	
	void OnEnable()
	{
	}
}
