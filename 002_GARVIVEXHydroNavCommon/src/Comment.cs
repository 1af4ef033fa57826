/*
 * Holds one text annotation: its position, font, color, visibility and selection state, plus the
 * size its text takes when drawn. The full constructor builds the font and measures Region with
 * the DXF Graphics, which must already exist when it runs.
 */
using System;
using System.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    [Serializable]
    public class Comment
    {
        private PointD _position;
        private float _fontSize;
        private Color _fontColor;
        private string _content;
        private SizeF _region;
        private bool _chosen;
        private bool _shown;
        private Font _font;

        /// <summary>
        /// Leaves Font null and Region empty, for serializers and for callers that set the
        /// properties later.
        /// </summary>
        public Comment()
        { }


        public Comment(PointD position, float size, Color color, string content,bool shown)
        {
            _position = position;
            _fontSize = size;
            _fontColor = color;
            _content = content;
            _shown = shown;
            _font = new Font("微软雅黑",size);
            _region = ProjectManager.DXF.Graphics.MeasureString(content, _font);
        }

        public PointD Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public float FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }
        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }
        /// <summary>
        /// Setting Content or FontSize neither rebuilds Font nor remeasures Region; a caller who
        /// changes the text or the size must update both.
        /// </summary>
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public bool Chosen
        {
            get { return _chosen; }
            set { _chosen = value; }
        }

        public SizeF Region
        {
            get { return _region; }
            set { _region = value; }
        }

        public bool Shown
        {
            get { return _shown; }
            set { _shown = value; }
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

    }

}
