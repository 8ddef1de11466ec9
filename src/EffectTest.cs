using UnityEngine;

using SLua;

public class EffectTest : MonoBehaviour {
	
	public GameObject m_Root;
	public GameObject m_ItemPrefab;
	public GameObject m_StarPrefab;
	private GameObject t_go;
	// Use this for initialization
	void Start () {
		
		t_go = NGUITools.AddChild(m_Root,m_ItemPrefab);
		// The item is created once in Start; every star from the repeating call is parented under
		// it, first after 1 s, then every 1.5 s.
		InvokeRepeating("CreateEffectObject", 1.0f, 1.5f);
	}
	
	void CreateEffectObject(){
		NGUITools.AddChild(t_go,m_StarPrefab);	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
