// Stand-in for the maker's geometry library (Dorlevel.Geometry): a vertex list.
using System;
using System.Collections.Generic;

namespace Dorlevel.Geometry
{
    [Serializable]
    public class Polygon : List<Vector>
    {
        public List<Vector> Points => this;

        /// <summary>Absolute area, whatever the winding.</summary>
        public double GetArea() => GeoUtils.GetArea(ToArray());
    }
}
