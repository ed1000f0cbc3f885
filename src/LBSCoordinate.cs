using System;

/// <summary>
/// A longitude/latitude pair with the map layer it belongs to. (90, 90) is the "no position" value
/// that LocationManager.isLolaValid rejects.
/// </summary>
[Serializable]
public class LBSCoordinate
{
    public double lo;
    public double la;
    public int mapLayer;

    public LBSCoordinate()
    {
        reset();
    }

    public LBSCoordinate(double lo, double la)
    {
        this.lo = lo;
        this.la = la;
    }

    public void reset()
    {
        lo = 90;
        la = 90;
        mapLayer = 0;
    }

    /// <summary>
    /// True when this point lies inside the box spanned by the two corners, edges included; the
    /// corners may be given in any order.
    /// </summary>
    public bool isInRange(LBSCoordinate min, LBSCoordinate max)
    {
        if (min == null || max == null)
        {
            return false;
        }
        double loMin = Math.Min(min.lo, max.lo);
        double loMax = Math.Max(min.lo, max.lo);
        double laMin = Math.Min(min.la, max.la);
        double laMax = Math.Max(min.la, max.la);
        return lo >= loMin && lo <= loMax && la >= laMin && la <= laMax;
    }

    /// <summary>
    /// Two coordinates are equal when longitude and latitude match; the map layer is not compared.
    /// </summary>
    public override bool Equals(object o)
    {
        LBSCoordinate other = o as LBSCoordinate;
        if (other == null)
        {
            return false;
        }
        return lo == other.lo && la == other.la;
    }

    public override int GetHashCode()
    {
        int hash = 17;
        hash = hash * 23 + lo.GetHashCode();
        hash = hash * 23 + la.GetHashCode();
        return hash;
    }
}
