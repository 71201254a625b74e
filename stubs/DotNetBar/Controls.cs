// Stand-in for the DotNetBar controls library: the plain controls, style objects and enums that the
// wizard's form uses, built on Windows Forms' own controls. Settings that only choose a look are
// stored and otherwise left alone.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }
    public enum eButtonColor { OrangeWithBackground }
    public enum eColorSchemePart { PanelText }
    public enum eDotNetBarStyle { StyleManagerControlled }
    public enum eImagePosition { Left, Top }
    public enum eStyle { Metro }
    public enum eStyleBackgroundImage { TopLeft }
    public enum eStyleBorderType { None, Etched }
    public enum eStyleTextAlignment { Center }

    /// <summary>
    /// A look of an element. Only a WizardPage's Style passes BackColor and BackgroundImage on to its
    /// page; everything else is stored.
    /// </summary>
    public class ElementStyle
    {
        private Control m_owner;            //!< the control whose background this style sets, or null
        private Color m_backColor;
        private Image m_backgroundImage;

        public ElementStyle()
        {
        }

        public ElementStyle(Control owner)
        {
            m_owner = owner;
        }

        public Color BackColor
        {
            get { return m_backColor; }
            set
            {
                m_backColor = value;
                if (m_owner != null)
                {
                    m_owner.BackColor = value;
                }
            }
        }

        public Image BackgroundImage
        {
            get { return m_backgroundImage; }
            set
            {
                m_backgroundImage = value;
                if (m_owner != null)
                {
                    m_owner.BackgroundImage = value;
                }
            }
        }

        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderTopColor { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    public class Office2007Form : Form
    {
    }

    public class LabelX : Label
    {
        private StringAlignment m_textAlignment;

        public LabelX()
        {
            BackgroundStyle = new ElementStyle();
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public ElementStyle BackgroundStyle { get; private set; }

        /// <summary>
        /// Horizontal alignment of the text: Near is left, Center the middle, Far right.
        /// </summary>
        public StringAlignment TextAlignment
        {
            get { return m_textAlignment; }
            set
            {
                m_textAlignment = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : (value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft);
            }
        }
    }

    public class ButtonX : Button
    {
        private eImagePosition m_imagePosition;

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }

        /// <summary>
        /// Top puts the image above the text.
        /// </summary>
        public eImagePosition ImagePosition
        {
            get { return m_imagePosition; }
            set
            {
                m_imagePosition = value;
                TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            Border = new ElementStyle();
        }

        public ElementStyle Border { get; private set; }
        public bool PreventEnterBeep { get; set; }
    }

    public class ProgressBarX : ProgressBar
    {
        public ProgressBarX()
        {
            BackgroundStyle = new ElementStyle();
        }

        public ElementStyle BackgroundStyle { get; private set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>
    /// The colours of the Metro look; they only choose a look and are not kept.
    /// </summary>
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
        }
    }
}
