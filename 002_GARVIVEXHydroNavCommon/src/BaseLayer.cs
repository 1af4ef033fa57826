using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Base of every chart layer: the canvas it draws on, the mouse and key state of the last
    /// input, the zoom factor, and the drawing and input handlers the layers override.
    /// </summary>
    [Serializable]
    public class BaseLayer
    {
        /// <summary>
        /// Shared by all layers; the grid layer is drawn only while it is true.
        /// </summary>
        private static bool _visible = true;

        [NonSerialized]
        private IDXFControl2D _canvas;
        private string _name = "";
        private bool _backColorReserve = false;

        /// <summary>
        /// Where the mouse was at the last event; a field, so layers can set X and Y apart.
        /// </summary>
        public Point LastMouseLocation;
        /// <summary>
        /// Where the last button press happened.
        /// </summary>
        public Point MouseClickLocation;
        /// <summary>
        /// True between a button press and its release.
        /// </summary>
        public bool MouseDown;
        /// <summary>
        /// True when Shift was held at the last button press or key press.
        /// </summary>
        public bool ShiftPressed;
        /// <summary>
        /// Zoom factor of the view; 1 shows the fitted extent.
        /// </summary>
        public double ScaleFactor = 1;

        public static bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// Set by LayerManager.Add; null while the layer is not held by a manager.
        /// </summary>
        public IDXFControl2D Canvas
        {
            get { return _canvas; }
            set { _canvas = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// True for a white background, false for black; the canvas sets it on each of its layers.
        /// </summary>
        public bool BackColorReserve
        {
            get { return _backColorReserve; }
            set { _backColorReserve = value; }
        }

        public virtual void Draw(Graphics g)
        {
        }

        public virtual void OnMouseDown(MouseEventArgs e)
        {
            MouseDown = true;
            ShiftPressed = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
            MouseClickLocation = e.Location;
            LastMouseLocation = e.Location;
        }

        public virtual void OnMouseUp(MouseEventArgs e)
        {
            MouseDown = false;
            LastMouseLocation = e.Location;
        }

        public virtual void OnMouseMove(MouseEventArgs e)
        {
            LastMouseLocation = e.Location;
        }

        public virtual void OnMouseWheel(MouseEventArgs e)
        {
        }

        public virtual void OnKeyDown(KeyEventArgs e)
        {
            ShiftPressed = e.Shift;
        }

        public virtual void OnResize(EventArgs e)
        {
        }

        /// <summary>
        /// Drops whatever the layer holds of an unfinished operation.
        /// </summary>
        public virtual void Clear()
        {
        }
    }
}
