/*
 * Abstract base for drawers: each subclass adds its entities to a layer the caller passes in, and
 * subclasses can use the protected layer field.
 */
using Dorlevel.Drawing.Entities;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    public abstract class DrawerBase
    {
        protected IEnLayer _layer;

        public abstract void AddEntities(IEnLayer layer);

        protected DrawerBase()
        {
        }

        public void Clear()
        {
            foreach (IEntity enButtonFigure in _layer.Entities)
            {

            }
        }
    }
}
