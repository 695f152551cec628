// Replacement for the maker's AlraLio.UI.SeriesHolder.APainter, written from this program's calls.
using System;
using System.Drawing;

namespace AlraLio.UI.SeriesHolder
{
    /// <summary>
    /// Draws one element of a series (a patch, a key, an ink well) into the container that shows
    /// it; the container's weighted object is of GetWeightedObjectType.
    /// </summary>
    public abstract class APainter
    {
        public abstract Type GetWeightedObjectType();

        public abstract void DrawImpl(PanelObjectContainer poc, Graphics g);
    }
}
