/*
 * Font settings for chat text: font name, size, style, color and a traditional-Chinese flag, each
 * with a default on its field. ToFont turns the name, size and style into a System.Drawing.Font,
 * and SetFont copies those three back from a Font, so color and the traditional flag pass through
 * neither method.
 */
using System.Drawing;

namespace Model
{
    public  class FontStyle
    {
        private string _name = "fontStyle";
        private string _fontName = "宋体";
        private float _fontSize = 9;
        /// <summary>
        /// Fully qualified because the name FontStyle inside this class refers to the class itself.
        /// </summary>
        private System.Drawing.FontStyle _styleFont = System.Drawing.FontStyle.Regular;
        private Color _fontColor = Color.Black;
        private bool _isTraditional = false;

        /// <summary>
        /// 字形名称名
        /// </summary>
        public string Name
        {
            // Read-only; every instance reports "fontStyle".
            get { return _name; }
        }

        /// <summary>
        /// 字体名
        /// </summary>
        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        public float FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        /// <summary>
        /// 字体样式
        /// </summary>
        public System.Drawing.FontStyle StyleFont
        {
            get { return _styleFont; }
            set { _styleFont = value; }
        }

        /// <summary>
        /// 字体颜色
        /// </summary>
        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        /// <summary>
        /// 是否繁体
        /// </summary>
        public bool IsTraditional
        {
            get { return _isTraditional; }
            set { _isTraditional = value; }
        }


        /// <summary>
        /// 转换为Font
        /// </summary>
        /// <returns>格式化Font</returns>
        public Font ToFont()
        {
            // Each call creates a new Font, which the caller owns and should dispose.
            return new Font(_fontName, _fontSize, _styleFont);
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="font">传入字体</param>
        public void SetFont(Font font)
        {
            this._fontName = font.Name;
            this._fontSize = font.Size;
            this._styleFont = font.Style;
        }
    }
}
