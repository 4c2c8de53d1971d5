using System;
using System.Drawing;

namespace PMReports
{
    /// <summary>
    /// The size and colour a settings control keeps in its Tag (the control itself shows the face and style).
    /// </summary>
    public class FontDescription
    {
        private float m_FontSize;
        private Color m_FontColor;

        public FontDescription(float fontSize, Color fontColor)
        {
            m_FontSize = fontSize;
            m_FontColor = fontColor;
        }

        public float FontSize
        {
            get { return m_FontSize; }
            set { m_FontSize = value; }
        }

        public Color FontColor
        {
            get { return m_FontColor; }
            set { m_FontColor = value; }
        }
    }
}
