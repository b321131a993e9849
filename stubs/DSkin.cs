// Stand-in for the DSkin UI library (commercial, served by no registry): only the members that
// LYPlayer uses, on plain Windows Forms and GDI+. The skin properties are kept, not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace DSkin.Common
{
    public enum FontAwesomeChars { }
}

namespace DSkin.Forms
{
    public class DSkinBoxColors
    {
        public Color NormalColor { get; set; }
    }

    public class DSkinForm : Form
    {
        public readonly DSkinBoxColors CloseBox = new DSkinBoxColors(), MinBox = new DSkinBoxColors();
        public Color BorderColor { get; set; }
        public bool CanResize { get; set; }
        public Color CaptionColor { get; set; }
        public Font CaptionFont { get; set; }
        public bool DoubleClickMaximized { get; set; }
        public bool DragChangeBackImage { get; set; }
        public bool DrawIcon { get; set; }
        public bool EnableAnimation { get; set; }
        public Color HaloColor { get; set; }

        /// <summary>Takes a translucent color, drawn opaque: the windows are not composited.</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = Color.FromArgb(255, value); }
        }
    }
}

namespace DSkin.Controls
{
    public class DSkinTextBox : TextBox
    {
        public bool BitmapCache { get; set; }
        public Color FocusedBorderColor { get; set; }
        public Color HoverBorderColor { get; set; }
        public Color TransparencyKey { get; set; }
        public Font WaterFont { get; set; }
        public string WaterText { get; set; }
        public Point WaterTextOffset { get; set; }
    }

    public class DSkinListItemTemplate : DuiBaseControl
    {
        private bool isSelected;
        public object RowData { get; set; }
        /// <summary>Fractions of the list box's size the row takes; 0 keeps the row's own.</summary>
        public SizeF InheritanceSize { get; set; }
        public event EventHandler Load;
        public event EventHandler<DuiMouseEventArgs> MouseDoubleClick;

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    OnIsSelectedChanged(EventArgs.Empty);
                }
            }
        }

        protected virtual void OnIsSelectedChanged(EventArgs e) { }
        protected virtual void OnMouseEnter(MouseEventArgs e) { }
        protected virtual void OnMouseLeave(EventArgs e) { }

        internal void RaiseLoad()
        {
            if (Load != null)
                Load(this, EventArgs.Empty);
        }

        /// <summary>entered is null when the pointer leaves.</summary>
        internal void Hover(MouseEventArgs entered)
        {
            if (entered == null)
                OnMouseLeave(EventArgs.Empty);
            else
                OnMouseEnter(entered);
        }

        internal void RaiseMouseDoubleClick(MouseEventArgs e)
        {
            if (MouseDoubleClick != null)
                MouseDoubleClick(this, new DuiMouseEventArgs(e));
        }
    }

    /// <summary>Shows one ItemTemplate row per item of DataSource, stacked from the top.</summary>
    public class DSkinListBox : Control
    {
        public readonly List<DSkinListItemTemplate> Items = new List<DSkinListItemTemplate>();
        private DSkinListItemTemplate hovered;
        public Type ItemTemplate { get; set; }

        public DSkinListBox()
        {
            DoubleBuffered = true;
        }

        public object DataSource
        {
            set
            {
                foreach (DSkinListItemTemplate item in Items)
                    item.Dispose();
                Items.Clear();
                hovered = null;
                foreach (object data in (IEnumerable)value)
                {
                    DSkinListItemTemplate item = (DSkinListItemTemplate)Activator.CreateInstance(ItemTemplate);
                    item.RowData = data;
                    item.Host = this;
                    Items.Add(item);
                    item.RaiseLoad();
                }
                Invalidate();
            }
        }

        /// <summary>Lays the rows out and returns the one at point, if any.</summary>
        private DSkinListItemTemplate ItemAt(Point point)
        {
            DSkinListItemTemplate found = null;
            int y = 0;
            foreach (DSkinListItemTemplate item in Items)
            {
                SizeF share = item.InheritanceSize;
                item.Location = new Point(0, y);
                item.Size = new Size(share.Width > 0 ? (int)(Width * share.Width) : item.Width, share.Height > 0 ? (int)(Height * share.Height) : item.Height);
                if (new Rectangle(item.Location, item.Size).Contains(point))
                    found = item;
                y += item.Height;
            }
            return found;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ItemAt(Point.Empty);
            foreach (DSkinListItemTemplate item in Items)
                item.Paint(e.Graphics);
        }

        private void Hover(DSkinListItemTemplate item, MouseEventArgs e)
        {
            if (item == hovered)
                return;
            if (hovered != null)
                hovered.Hover(null);
            hovered = item;
            if (item != null)
                item.Hover(e);
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Hover(ItemAt(e.Location), e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Hover(null, null);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            DSkinListItemTemplate selected = ItemAt(e.Location);
            if (selected == null)
                return;
            foreach (DSkinListItemTemplate item in Items)
                item.IsSelected = item == selected;
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            DSkinListItemTemplate item = ItemAt(e.Location);
            if (item != null)
                item.RaiseMouseDoubleClick(e);
        }
    }
}

namespace DSkin.DirectUI
{
    public class DuiMouseEventArgs : MouseEventArgs
    {
        public DuiMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
    }

    public class DuiBorders
    {
        public Color AllColor { get; set; }
    }

    /// <summary>A windowless element, painted with its children by its host control.</summary>
    public class DuiBaseControl : IDisposable
    {
        internal Control Host;
        public readonly List<DuiBaseControl> Controls = new List<DuiBaseControl>();
        public readonly DuiBorders Borders = new DuiBorders();
        public bool Visible = true;
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } }
        public int Height { get { return Size.Height; } }
        public DockStyle Dock { get; set; }
        public Padding Margin { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public TextRenderingHint TextRenderMode { get; set; }
        public bool DesignModeCanMove { get; set; }
        public bool DesignModeCanResize { get; set; }

        public void SuspendLayout() { }
        public void ResumeLayout() { }

        public void Invalidate()
        {
            if (Host != null)
                Host.Invalidate();
        }

        internal void Paint(Graphics g)
        {
            if (!Visible)
                return;
            g.TranslateTransform(Location.X, Location.Y);
            g.TextRenderingHint = TextRenderMode;
            PaintEventArgs e = new PaintEventArgs(g, new Rectangle(Point.Empty, Size));
            using (SolidBrush brush = new SolidBrush(BackColor))
                g.FillRectangle(brush, e.ClipRectangle);
            OnPrePaint(e);
            OnPaint(e);
            foreach (DuiBaseControl child in Controls)
            {
                if (child.Dock == DockStyle.Fill)
                {
                    child.Location = new Point(child.Margin.Left, child.Margin.Top);
                    child.Size = Size - child.Margin.Size;
                }
                child.Paint(g);
            }
            using (Pen pen = new Pen(Borders.AllColor))
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            g.TranslateTransform(-Location.X, -Location.Y);
        }

        protected virtual void OnPrePaint(PaintEventArgs e) { }
        protected virtual void OnPaint(PaintEventArgs e) { }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    public class DuiLabel : DuiBaseControl
    {
        public string Text { get; set; }
        public bool AutoEllipsis { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public Padding TextInnerPadding { get; set; }
        public event EventHandler StartPaint;

        protected override void OnPaint(PaintEventArgs e)
        {
            if (StartPaint != null)
                StartPaint(this, EventArgs.Empty);
            int bit = (int)Math.Log((int)TextAlign, 2);
            Padding pad = TextInnerPadding;
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                format.Alignment = (StringAlignment)(bit % 4);
                format.LineAlignment = (StringAlignment)(bit / 4);
                format.Trimming = AutoEllipsis ? StringTrimming.EllipsisCharacter : StringTrimming.None;
                e.Graphics.DrawString(Text, Font, brush, new Rectangle(pad.Left, pad.Top, Width - pad.Horizontal, Height - pad.Vertical), format);
            }
        }
    }

    public class DuiIcon : DuiBaseControl
    {
        public DSkin.Common.FontAwesomeChars Icon { get; set; }
        public float IconSize { get; set; }
        public GraphicsUnit GraphicsUnit { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Font font = new Font("FontAwesome", IconSize, GraphicsUnit))
            using (SolidBrush brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(((char)Icon).ToString(), font, brush, 0, 0);
        }
    }
}
