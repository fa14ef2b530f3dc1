// Stand-in for the maker's drawing library (Dorlevel.Drawing): the scene tree of views and layers.
using System.Collections.Generic;
using Dorlevel.Drawing.Matrix;
using Dorlevel.Drawing.Visitors;

namespace Dorlevel.Drawing
{
    /// <summary>What the renderer calls to draw an entity.</summary>
    internal interface IDrawable
    {
        void Draw(Canvas c);
    }
}

namespace Dorlevel.Drawing.Entities
{
    public interface IEntity { }

    public interface IEntityContainer<T> where T : IEntity
    {
        List<T> Entities { get; }
        void Add(T entity);
        void Clear();
    }

    public interface IEnLayer : IEntity, IEntityContainer<IEntity>
    {
        SharedObject<bool> Visibled { get; }
    }

    /// <summary>A view with its own local coordinates: Matrix maps them into the parent's.</summary>
    public interface IEnPartialView : IEntity, IEntityContainer<IEntity>
    {
        string Caption { get; set; }
        IFixedMatrix2D Matrix { get; }
        IFixedMatrix2D MatrixForPaper { get; }
    }

    /// <summary>A group of entities drawn in order, shown or hidden together.</summary>
    public class EnLayer : IEnLayer, IDrawable
    {
        // The name only labels the layer; the stand-in has no use for it.
        public EnLayer(string name) { }

        public List<IEntity> Entities { get; } = new List<IEntity>();
        public SharedObject<bool> Visibled { get; } = new SharedObject<bool>(true);

        public void Add(IEntity entity) => Entities.Add(entity);
        public void Clear() => Entities.Clear();
        public void Accept(RemoveFromQuadTreeVisitor visitor) { }

        void IDrawable.Draw(Canvas c)
        {
            if (!Visibled.Value) return;
            foreach (var e in Entities) (e as IDrawable)?.Draw(c);
        }
    }

    public class EnPartialView : IEnPartialView, IDrawable
    {
        private EnPartialView _parent;

        public string Caption { get; set; }
        public IFixedMatrix2D Matrix { get; } = new FixedMatrix2D();
        /// <summary>Local to paper: this view's matrix followed by those of the views holding it.</summary>
        public IFixedMatrix2D MatrixForPaper => _parent == null ? Matrix : FixedMatrix2D.Compose(_parent.MatrixForPaper, Matrix);
        public List<IEntity> Entities { get; } = new List<IEntity>();

        public void Add(IEntity entity)
        {
            if (entity is EnPartialView view) view._parent = this;
            Entities.Add(entity);
        }

        public void Clear() => Entities.Clear();

        void IDrawable.Draw(Canvas c)
        {
            var inner = c.In(Matrix);
            foreach (var e in Entities) (e as IDrawable)?.Draw(inner);
        }
    }
}

namespace Dorlevel.Drawing.Visitors
{
    /// <summary>Takes a layer's entities out of the hit-test index; the stand-in keeps no such index.</summary>
    public class RemoveFromQuadTreeVisitor { }
}
