/*
 * Adds one closed ground polygon to a given layer: a rectangle as wide and tall as the size passed
 * to the constructor, centred on x = 0 with its top edge on y = 0.
 */
using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    public class GroundDrawer : DrawerBase
    {
        private SizeD _groundSize = new SizeD(10, 5);

        public GroundDrawer(SizeD groundSize)
        {
            _groundSize = groundSize;
        }

        public override void AddEntities(IEnLayer layer)
        {
            var basePoint = new Vector(0, 0);
            var rightPoint = new Vector(-_groundSize.Width / 2d, 0);
            var rightUpPoint = new Vector(_groundSize.Width, 0);
            var rightDownPoint = new Vector(0, -_groundSize.Height);
            var leftPoint = new Vector(-_groundSize.Width, 0);
            var leftLTPoint = new Vector(0, _groundSize.Height);

            var landSt = new List<Vector>();
            // With a 10×5 size, the points run (-5, 0), (5, 0), (5, -5), (-5, -5), (-5, 0) and
            // then the first point again.
            landSt.Add(basePoint + rightPoint);
            landSt.Add(landSt.Last() + rightUpPoint);
            landSt.Add(landSt.Last() + rightDownPoint);
            landSt.Add(landSt.Last() + leftPoint);
            landSt.Add(landSt.Last() + leftLTPoint);
            landSt.Add(landSt[0]);

            layer.Add(new EnPolygon(landSt, DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("地面ブラシ")));
        }
    }
}
