/*
 * Finds or creates scene objects by name. getManager returns the named object's T component,
 * adding T or creating the object when either is missing, and can keep it across scene loads;
 * getGameObject does the same for a bare object.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;



public static class ToolsManager
{

    /// <summary>
    /// retrieve a manager with a string nm
    /// </summary>
    public static T getManager<T>(string nm) where T : MonoBehaviour
    {
        var go = GameObject.Find(nm);
        T managerComponent = null;
        if (go != null)
        {
            managerComponent = go.GetComponent<T>();
        }

        // An existing component is returned as is, so repeated calls reuse one instance.
        if (managerComponent != null)
        {
            return managerComponent;
        }


        if (go == null)
        {
            go = new GameObject(nm, typeof(T));
            managerComponent = go.GetComponent<T>();
        }
        else
        {
            managerComponent = go.AddComponent<T>();
        }

        return managerComponent;
    }
    
    
    /// <summary>
    /// A call with only a name binds to the overload above, since C# prefers the candidate that
    /// needs no default arguments; this one runs when dontDestroy is passed.
    /// </summary>
    public static T getManager<T>(string nm,bool dontDestroy=false) where T : MonoBehaviour
    {
        var go = GameObject.Find(nm);
        T managerComponent = null;
        if (go != null)
        {
            managerComponent = go.GetComponent<T>();
        }

        if (managerComponent != null)
        {
            return managerComponent;
        }


        if (go == null)
        {
            go = new GameObject(nm, typeof(T));
            managerComponent = go.GetComponent<T>();
        }
        else
        {
            managerComponent = go.AddComponent<T>();
        }

        if (dontDestroy)
        {
            MonoBehaviour.DontDestroyOnLoad(managerComponent);
        }
        return managerComponent;
    }

	public static GameObject getGameObject(String nm)
	{
		var go = GameObject.Find(nm);
		if (go == null)
		{
			go = new GameObject(nm);
		}
		return go;
	}
    
    
    
    
    
    public static bool openedSceneCategorie(string part)
    {
        var name =SceneManager.GetActiveScene().name;
        // Case-sensitive substring test on the active scene's name.
        if (name.Contains(part))
            return true;
        return false;
    }
}
