using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps recycled objects of one kind, keyed by an id, and hands them out again before making new
/// ones. A pool that can build objects (BrickPool) overrides createObj; the first pool to wake up
/// becomes current, and one is made on first use when the scene holds none.
/// </summary>
public class ObjectPool<T> : MonoBehaviour where T : Component
{
    private static ObjectPool<T> _current;

    protected List<T> poolObjects = new List<T>();

    // The id each object was handed out for, so a recycled one goes back to the same id.
    private Dictionary<T, int> objIds = new Dictionary<T, int>();

    public static ObjectPool<T> current
    {
        get
        {
            if (null == _current)
            {
                GameObject holder = new GameObject(typeof(T).Name + "Pool");
                _current = holder.AddComponent<ObjectPool<T>>();
            }
            return _current;
        }
    }

    protected virtual void Awake()
    {
        _current = this;
    }

    protected virtual void OnDestroy()
    {
        if (_current == this)
        {
            _current = null;
        }
    }

    /// <summary>
    /// A pooled object for the id, or a new one; null when the pool has none and cannot make one.
    /// The object comes back active and still under the pool until the caller moves it.
    /// </summary>
    public T getObj(int id)
    {
        T obj = findObjFromPool(id);
        if (null == obj)
        {
            obj = createObj(id);
        }
        if (null == obj)
        {
            return null;
        }
        objIds[obj] = id;
        obj.gameObject.SetActive(true);
        return obj;
    }

    /// <summary>
    /// Takes the object back: it is hidden and kept under the pool until it is asked for again.
    /// </summary>
    public void addObjToPool(T obj)
    {
        if (null == obj || poolObjects.Contains(obj))
        {
            return;
        }
        obj.gameObject.SetActive(false);
        obj.transform.parent = transform;
        poolObjects.Add(obj);
    }

    /// <summary>
    /// Finds a pooled object for the id and removes it from the pool, or returns null.
    /// </summary>
    protected virtual T findObjFromPool(int id)
    {
        T result = poolObjects.Find((T obj) =>
        {
            int objId;
            return null != obj && objIds.TryGetValue(obj, out objId) && objId == id;
        });

        if (null != result)
        {
            poolObjects.Remove(result);
        }

        return result;
    }

    /// <summary>
    /// Makes a new object for the id; the plain pool has nothing to make objects from.
    /// </summary>
    protected virtual T createObj(int id)
    {
        return null;
    }
}
