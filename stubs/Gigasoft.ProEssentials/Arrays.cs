// Stand-in for the ProEssentials chart library: the indexed property arrays (grow on demand, read back what was set).
using System;
using System.Collections.Generic;

namespace Gigasoft.ProEssentials
{
    /// <summary>A one-dimensional property array (labels, colours, line types, annotation positions...).</summary>
    public class PeArray<T>
    {
        private readonly List<T> _items = new List<T>();
        private readonly Func<int, T> _default;

        public PeArray(Func<int, T> defaultValue = null) { _default = defaultValue; }

        public T this[int index]
        {
            get { return index >= 0 && index < _items.Count ? _items[index] : Default(index); }
            set
            {
                if (index < 0) return;
                while (_items.Count <= index) _items.Add(Default(_items.Count));
                _items[index] = value;
            }
        }

        private T Default(int index) { return _default != null ? _default(index) : default(T); }

        /// <summary>Removes the cells from index start on (all cells by default).</summary>
        public void Clear(int start = 0)
        {
            if (start < _items.Count) _items.RemoveRange(Math.Max(start, 0), _items.Count - Math.Max(start, 0));
        }

        /// <summary>Number of cells that were set (the highest index set, plus one).</summary>
        public int Length() { return _items.Count; }
    }

    /// <summary>A two-dimensional property array [row, column]; page selects e.g. the working table.</summary>
    public class PeArray2<T>
    {
        private readonly Dictionary<(int, int, int), T> _items = new Dictionary<(int, int, int), T>();
        private readonly Func<int> _page;
        private readonly T _default;

        public PeArray2(Func<int> page = null, T defaultValue = default(T)) { _page = page; _default = defaultValue; }

        private int Page { get { return _page != null ? _page() : 0; } }

        public T this[int i, int j]
        {
            get { return _items.TryGetValue((Page, i, j), out var v) ? v : _default; }
            set { _items[(Page, i, j)] = value; }
        }

        internal T Get(int page, int i, int j) { return _items.TryGetValue((page, i, j), out var v) ? v : _default; }

        public void Clear() { _items.Clear(); }
    }

    /// <summary>
    /// A data array of the chart (X, Y): [subset, point] addresses cell subset * Points + point of the same
    /// flat store that the Api calls (PEvsetW, PEvsetEx, PEvgetcellW) fill and read.
    /// </summary>
    public class PeDataArray
    {
        private readonly PeChart _chart;
        private readonly List<double> _store;

        internal PeDataArray(PeChart chart, List<double> store) { _chart = chart; _store = store; }

        public float this[int subset, int point]
        {
            get { return (float)Get(Index(subset, point)); }
            set { Set(Index(subset, point), value); }
        }

        private int Index(int subset, int point) { return subset * Math.Max(_chart.PointsPerSubset, 1) + point; }

        internal double Get(int index) { return index >= 0 && index < _store.Count ? _store[index] : 0d; }

        internal void Set(int index, double value)
        {
            if (index < 0) return;
            while (_store.Count <= index) _store.Add(0d);
            _store[index] = value;
            _chart.Invalidate();
        }

        public void Clear() { _store.Clear(); _chart.Invalidate(); }
    }
}
