/*
 * Holds a Revit color paired with a transparency byte and turns both into a string key, so
 * settings with the same key can share one map entry. ReadFromOverrideGraphicSettings builds an
 * instance from a view's override settings. Merge layers newer values onto an existing copy, and
 * == compares instances either by identity or by their transparency and color.
 */
using Autodesk.Revit.DB;
using System;
using System.Linq;
using System.Text;

namespace RVT2LMV
{
    public class ColorSettings
    {
        private Autodesk.Revit.DB.Color m_color;
        private byte m_transparency;

        public ColorSettings(Autodesk.Revit.DB.Color color, byte transparency)
        {
            m_color = color;
            m_transparency = transparency;
        }

        public ColorSettings()
        {
            // The default is mid-gray with zero transparency. TryGetOverrideColor returns this
            // when an element has no override.
            m_color = new Autodesk.Revit.DB.Color(127, 127, 127);
            m_transparency = 0;
        }

        public Autodesk.Revit.DB.Color GetColor()
        {
            return m_color;
        }

        public byte GetTransparency()
        {
            return m_transparency;
        }

        /// <summary>
        /// Only values that carry information overwrite this instance: a null or invalid color
        /// leaves the current color, and zero transparency leaves the current transparency.
        /// </summary>
        public void Merge(ColorSettings otherColorSettings)
        {
            // merge to this colorSettings.
            if ((object)otherColorSettings.m_color != null && otherColorSettings.m_color.IsValid)
            {
                m_color = otherColorSettings.m_color;
            }

            if (otherColorSettings.m_transparency != 0)
            {
                m_transparency = otherColorSettings.m_transparency;
            }
        }

        /// <summary>
        /// Example: red 255, green 0, blue 0 with transparency 50 gives "R255G0B0_50". When the
        /// color is rejected, only "50" remains.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (Module1.IsColorValid(m_color))
            {
                string blue = m_color.Blue.ToString();
                string green = m_color.Green.ToString();
                string red = m_color.Red.ToString();
                sb.AppendFormat("R{0}G{1}B{2}_", red, green, blue);
            }
            sb.Append(m_transparency.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Returns false with a null output when the surface pattern is hidden, or when there is
        /// neither an accepted color nor a nonzero transparency. Convert.ToBoolean is true for any
        /// nonzero byte.
        /// </summary>
        public static bool ReadFromOverrideGraphicSettings(OverrideGraphicSettings ovgs, out ColorSettings colorSettings)
        {
            if (!ovgs.IsSurfaceForegroundPatternVisible)
            {
                colorSettings = null;
                return false;
            }
            Autodesk.Revit.DB.Color surfaceColor = ovgs.SurfaceForegroundPatternColor;
            if (!Module1.IsColorValid(surfaceColor) && !Convert.ToBoolean((byte)ovgs.Transparency))
            {
                colorSettings = null;
                return false;
            }
            colorSettings = new ColorSettings(surfaceColor, (byte)ovgs.Transparency);
            return true;
        }

        /// <summary>
        /// The object casts keep the null tests as reference checks instead of re-entering this
        /// operator. Because Equals is not overridden, the first test is identity.
        /// </summary>
        static public bool operator ==(ColorSettings cs1, ColorSettings cs2)
        {
            return (object)cs1 == null ? (object)cs2 == null :
                (object)cs2 != null &&
                (cs1.Equals(cs2) ||
                (cs1.m_transparency == cs2.m_transparency && Equals(cs1.m_color, cs2.m_color)));
        }

        static public bool operator !=(ColorSettings cs1, ColorSettings cs2)
        {
            return !(cs1 == cs2);
        }

        private void initialize(Autodesk.Revit.DB.Color color, byte transparency)
        {
            m_color = color;
            m_transparency = transparency;
        }
    }
}
