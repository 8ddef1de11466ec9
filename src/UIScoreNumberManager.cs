/*
 * Pools GameObjects cloned from prefabs behind a singleton that creates its own host GameObject on
 * first access. Instances are kept in lists keyed by prefab name. AddChild hands out an inactive
 * pooled instance or a new clone. It attaches that instance under a parent with a reset local
 * transform and the parent's layer, and names it after the prefab. DestroyPrefab uses that name to
 * find the pool list, deactivates pooled instances for reuse and destroys others. ClearObjects
 * destroys every pooled instance and empties the pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIScoreNumberManager : MonoBehaviour
{
    private static UIScoreNumberManager m_Singleton = null;
 
    public static UIScoreNumberManager Instance
    {
        get
        {
            if (m_Singleton == null)
            {
                GameObject go = new GameObject();
                go.name = "UI Score Number Manager";
                m_Singleton = go.AddComponent<UIScoreNumberManager>();
            }
            return m_Singleton;
        }
    }
 
    /// <summary>
    /// Total number of pooled instances, refreshed from ObjectCount after each AddChild and
    /// DestroyPrefab.
    /// </summary>
    public int m_CountObjects;
 
    private Dictionary<string, List<GameObject>> m_ObjectList = new Dictionary<string, List<GameObject>>();
 
    // Use this for initialization
    void  Start ()
    {
    }
   
    public int ObjectCount()
    {       
        int count = 0;
       
        // Counts active and inactive instances alike.
        foreach(KeyValuePair<string, List<GameObject>> pair in m_ObjectList)
        {
            count += pair.Value.Count;
        }
       
        return count;
    }
   
    public GameObject AddChild(GameObject parent, GameObject prefab)
    {   
        List<GameObject> objList = null;
       
        if(m_ObjectList.ContainsKey(prefab.name))
        {           
            objList = m_ObjectList[prefab.name];
        }
        else
        {           
            objList = new List<GameObject>();
            m_ObjectList.Add(prefab.name, objList);
        }
         
        GameObject go = null;
       
        // Destroyed instances compare equal to null in Unity; they are collected here and removed
        // after the loop because the list cannot change while it is being enumerated.
        List<GameObject> removeList = new List<GameObject>();
       
        foreach(GameObject obj in objList)
        {           
            if(obj != null)
            {
                if(!obj.activeSelf)
                {
                    go = obj;
                    go.SetActive(true);
                    break;
                }
            }
            else
            {               
                removeList.Add(obj);
            }
        }
       
        foreach(GameObject obj in removeList)
        {           
            objList.Remove(obj);
        }
       
 
        // No reusable instance was found, so a new clone joins this prefab's pool list.
        if(go == null)
        {           
            go = GameObject.Instantiate(prefab) as GameObject;        
            objList.Add(go);
        }
           
        if(go != null && parent != null)
        { 
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
 
        
            // The true argument includes inactive children, so the whole hierarchy takes the
            // parent's layer.
            Transform[] childrenTransforms = go.GetComponentsInChildren<Transform>(true);
            foreach (Transform childrenTransform in childrenTransforms) {
                childrenTransform.gameObject.layer = parent.layer;
            }
        }
           
        // Overwrites the clone's generated name so DestroyPrefab can later look up this pool list
        // by the object's name.
        go.name = prefab.name;
       
        m_CountObjects = ObjectCount();
       
        return go;
    }
   
    public void  ClearObjects ()
    {
        foreach(KeyValuePair<string, List<GameObject>> pair in m_ObjectList)    
        {
            List<GameObject> objList = pair.Value;          
            foreach(GameObject obj in objList)
            {
                NGUITools.Destroy(obj);
            }

        }  
        
        m_ObjectList.Clear();
    }
   
    public void DestroyPrefab(GameObject _go)
    {
        if(_go == null) return;
            
        
        
        if(m_ObjectList.ContainsKey(_go.name))
        {     
            List<GameObject> objList = m_ObjectList[_go.name];
            int findIndex = objList.IndexOf(_go);
            
            // Pooled instances are only hidden, which leaves them for the next AddChild with the
            // same prefab.
            if(findIndex >= 0)
            {
                _go.SetActive(false);
            }
            else
            {
                NGUITools.Destroy(_go); 
                _go = null;
            }
        }
        else
        {       
            NGUITools.Destroy(_go); 
            _go = null;
        }
        
        m_CountObjects = ObjectCount();
    }
}
