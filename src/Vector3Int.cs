/*
 * This is an integer 3D point kept as a class rather than a struct. It converts to and from
 * Unity's Vector3, and its arithmetic returns new instances. Equals and GetHashCode use the three
 * components, so equal points match as dictionary or set keys.
 */
using UnityEngine;

[System.Serializable]
public class Vector3Int
{
		public int x;
		public int y;
		public int z;
	
	public Vector3Int (int x, int y, int z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public Vector3Int (Vector3 pos)
	{    
		// Mathf.RoundToInt sends .5 to the even integer, so (2.5, -1.4, 3.6) becomes (2, -1, 4).
		x = Mathf.RoundToInt (pos.x);
		y = Mathf.RoundToInt (pos.y);
		z = Mathf.RoundToInt (pos.z);
	}

	public Vector3 toVector3 ()
	{
		return new Vector3 ((float)x, (float)y, (float)z);
	}
		
	public Vector3Int clone ()
	{
		Vector3Int item = new Vector3Int (x, y, z);
		return item;
	}
	
	public Vector3Int add (Vector3Int val)
	{
		Vector3Int item = new Vector3Int (x + val.x, y + val.y, z + val.z);
		return item;
	}
		
	public Vector3Int add (int x, int y, int z)
	{
		Vector3Int item = new Vector3Int (this.x + x, this.y + y, this.z + z);
		return item;
	}
		
	public static Vector3Int randomRange (int xMin, int xMax, int yMin, int yMax, int zMin, int zMax)
	{
		// The integer Random.Range excludes the upper bound, so 0 to 10 gives 0 through 9, and
		// equal bounds return that bound.
		int x = UnityEngine.Random.Range (xMin, xMax);
		int y = UnityEngine.Random.Range (yMin, yMax);
		int z = UnityEngine.Random.Range (zMin, zMax);
		return new Vector3Int(x, y, z);
	}
	
	public override int GetHashCode ()
	{
		// For (1,2,3) the hash runs 17*23+1=392, then 392*23+2=9018, then 9018*23+3=207417.
		int hash = 17;
		
		hash = hash * 23 + this.x.GetHashCode ();
		hash = hash * 23 + this.y.GetHashCode ();
		hash = hash * 23 + this.z.GetHashCode ();
		return hash;
	}
	
	public override bool Equals (System.Object o)
	{
		if (o is Vector3Int) {
			return this.Equals ((Vector3Int)o);
		} else {
			// Any other object falls back to reference equality, which cannot match this instance.
			return base.Equals (o);
		}
	}
	
	public bool Equals (Vector3Int vector)
	{
		// Without an == overload, this is a plain reference check against null.
		if (vector == null) {
			return false;
		}
		if (this.x == vector.x && this.y == vector.y && this.z == vector.z) {
			return true;
		} else {
			return false;
		}
	}
}
