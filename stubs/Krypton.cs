// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no registry here
// serves: plain WinForms controls with only the members the forms use. Values.Text and
// Values.Heading show as the control's text; style values are kept and not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum LabelStyle { ItalicControl, Custom1 }

    public enum PaletteBackStyle { ControlLow, PanelAlternate }

    public enum PaletteBorderStyle { ControlLow, ControlGroupBox }

    public enum DataGridViewStyle { Sheet }

    public enum GridStyle { Sheet }

    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8 }

    public class ControlValues
    {
        readonly Control owner;

        public ControlValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public string Heading
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class PaletteBack
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
    }

    public class PaletteBorder
    {
        public Color Color1 { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
    }

    public class PaletteCell
    {
        public PaletteBorder Border { get; } = new PaletteBorder();
    }

    public class GroupBoxState
    {
        public PaletteBack Back { get; } = new PaletteBack();
    }

    public class GridState
    {
        public PaletteBackStyle BackStyle { get; set; }
        public PaletteCell DataCell { get; } = new PaletteCell();
        public PaletteCell HeaderColumn { get; } = new PaletteCell();
        public PaletteCell HeaderRow { get; } = new PaletteCell();
    }

    public class GridStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Values = new ControlValues(this);
            Panel = new Panel();
            Panel.Dock = DockStyle.Fill;
            Controls.Add(Panel);
        }

        public Panel Panel { get; }
        public ControlValues Values { get; }
        public GroupBoxState StateCommon { get; } = new GroupBoxState();
        public LabelStyle CaptionStyle { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            Values = new ControlValues(this);
        }

        public ControlValues Values { get; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ControlValues(this);
        }

        public ControlValues Values { get; }
    }

    public class KryptonDataGridView : DataGridView
    {
        /// <summary>
        /// These styles are only stored in this stub; in Krypton they change how the grid is
        /// painted.
        /// </summary>
        public GridStyles GridStyles { get; } = new GridStyles();
        public GridState StateCommon { get; } = new GridState();
    }
}
