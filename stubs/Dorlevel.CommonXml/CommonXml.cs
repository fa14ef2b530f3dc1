// Stand-in for the maker's common terrain-XML library (Dorlevel.CommonXml): a cross-section model of named features,
// each a run of vertices (shapes), written to and read from a plain XML file.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Dorlevel.CommonXml
{
    public class CmnGlobal
    {
        private readonly List<CmnFeature> _features = new List<CmnFeature>();

        public void AddFeature(CmnFeature feature) => _features.Add(feature);

        public int GetSizeFeature() => _features.Count;

        /// <summary>The i-th feature, or null past the end.</summary>
        public CmnFeature GetAtFeature(int i) => 0 <= i && i < _features.Count ? _features[i] : null;

        /// <summary>Writes &lt;CommonXml&gt;&lt;Feature Name&gt;&lt;Vertex X Y/&gt;… as UTF-8.</summary>
        public void Save(string path)
        {
            new XDocument(new XElement("CommonXml", _features.Select(f => new XElement("Feature", new XAttribute("Name", f.Name),
                Enumerable.Range(0, f.GetSizeShape()).Select(j => f.GetAtShape(j)).Select(s => new XElement("Vertex",
                    new XAttribute("X", s.GetVertexX().ToString("R", CultureInfo.InvariantCulture)),
                    new XAttribute("Y", s.GetVertexY().ToString("R", CultureInfo.InvariantCulture)))))))).Save(path);
        }

        public static CmnGlobal Load(string path)
        {
            var global = new CmnGlobal();
            foreach (var f in XDocument.Load(path).Root.Elements("Feature"))
            {
                var feature = new CmnFeature((string)f.Attribute("Name"));
                foreach (var v in f.Elements("Vertex"))
                {
                    feature.AddShape(new CmnShape((double)v.Attribute("X"), (double)v.Attribute("Y")));
                }
                global.AddFeature(feature);
            }
            return global;
        }
    }

    public class CmnFeature
    {
        private readonly List<CmnShape> _shapes = new List<CmnShape>();

        public CmnFeature(string name) { Name = name; }

        public string Name { get; }

        public void AddShape(CmnShape shape) => _shapes.Add(shape);
        public int GetSizeShape() => _shapes.Count;
        public CmnShape GetAtShape(int j) => _shapes[j];
    }

    public class CmnShape
    {
        private readonly double _x, _y;

        public CmnShape(double x, double y) { _x = x; _y = y; }

        public double GetVertexX() => _x;
        public double GetVertexY() => _y;
    }
}
