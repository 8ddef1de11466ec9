using UnityEngine;

/// <summary>
/// Every callback here is empty, so the component adds no behaviour.
/// </summary>
public class EffectScriptSample : NcEffectBehaviour
{
    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
    }
	
    // Update is called once per frame
    void Update()
    {
    }

    void FixedUpdate()
    {
    }

    public void LateUpdate()
    {
    }

    void OnDrawGizmos()
    {
    }
}
