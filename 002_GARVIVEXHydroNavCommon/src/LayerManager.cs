/*
 * Keeps the layers of one canvas in insertion order. Drawing and mouse, key and resize events are
 * forwarded to every layer in that order, so later layers paint over earlier ones. Every layer
 * receives every event; the manager does no hit testing and never stops an event early, so each
 * layer filters by button or state itself. Add binds each layer to the canvas given at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Holds the layers of one canvas in drawing order and hands painting and input to each of
    /// them, first added first.
    /// </summary>
    public class LayerManager
    {
        private IDXFControl2D _canvas;
        private List<BaseLayer> _children = new List<BaseLayer>();

        /// <summary>
        /// This constructor leaves _canvas null, so layers added through this manager get a null
        /// Canvas.
        /// </summary>
        public LayerManager()
        {
        }

        public LayerManager(IDXFControl2D canvas)
        {
            _canvas = canvas;
        }

        /// <summary>
        /// This returns the live list; layers added straight to it skip the Canvas binding done in
        /// Add.
        /// </summary>
        public List<BaseLayer> Children
        {
            get { return _children; }
        }

        /// <summary>
        /// Binds the layer to this manager's canvas; later layers paint over earlier ones.
        /// </summary>
        public void Add(BaseLayer layer)
        {
            // The canvas is set before the layer joins the list, so it is in place by its first
            // Draw.
            layer.Canvas = _canvas;
            _children.Add(layer);
        }

        public void Draw(Graphics g)
        {
            foreach (BaseLayer layer in _children)
            {
                layer.Draw(g);
            }
        }

        public void OnMouseDown(MouseEventArgs e)
        {
            foreach (BaseLayer layer in _children)
            {
                layer.OnMouseDown(e);
            }
        }

        public void OnMouseUp(MouseEventArgs e)
        {
            foreach (BaseLayer layer in _children)
            {
                layer.OnMouseUp(e);
            }
        }

        public void OnMouseMove(MouseEventArgs e)
        {
            foreach (BaseLayer layer in _children)
            {
                layer.OnMouseMove(e);
            }
        }

        public void OnMouseWheel(MouseEventArgs e)
        {
            foreach (BaseLayer layer in _children)
            {
                layer.OnMouseWheel(e);
            }
        }

        public void OnKeyDown(KeyEventArgs e)
        {
            foreach (BaseLayer layer in _children)
            {
                layer.OnKeyDown(e);
            }
        }

        public void OnResize(EventArgs e)
        {
            foreach (BaseLayer layer in _children)
            {
                layer.OnResize(e);
            }
        }
    }
}
