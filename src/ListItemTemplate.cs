/*
 * Draws one playlist row that shows the track name, and highlights the row when its file is the
 * one loaded in the player's music core, compared case-insensitively. Load caches RowData as the
 * row's ListItem. Each label paint re-runs the current-track check: it switches the icon and text
 * color, and creates or disposes a timer whose ticks repaint the row. While the timer runs,
 * OnPrePaint keeps redrawing a translucent progress bar sized by CurrentTime over Length. Hover
 * and selection change the background and border, and a double-click plays the item.
 */
#pragma warning disable 108

using System;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;
using LYPlayer;

namespace CoolList
{
    class ListItemTemplate : DSkin.Controls.DSkinListItemTemplate
    {
        /// <summary>
        /// Child of duiLabel1 rather than of the row, so it moves with the label; it is visible
        /// only while this row is the current track.
        /// </summary>
        private DSkin.DirectUI.DuiIcon duiIcon1;
        private DSkin.DirectUI.DuiLabel duiLabel1;
        /// <summary>
        /// Created only through the Timer property and reset to null whenever the row stops being
        /// the current track.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Set in Load; every paint path dereferences it, so Load must run before the first paint.
        /// </summary>
        private LYPlayer.ListItem listItem;

        public ListItemTemplate()
        {
            InitializeComponent();
            this.duiIcon1.Visible = false;
		}
		
        #region  设计器生成的方法
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.duiLabel1 = new DSkin.DirectUI.DuiLabel();
            this.duiIcon1 = new DSkin.DirectUI.DuiIcon();
            this.SuspendLayout();

            // 
            // duiLabel1
            // 
            this.duiLabel1.AutoEllipsis = true;
            this.duiLabel1.Controls.Add(this.duiIcon1);
            this.duiLabel1.DesignModeCanMove = false;
            this.duiLabel1.DesignModeCanResize = false;
            this.duiLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.duiLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.duiLabel1.ForeColor = System.Drawing.Color.White;
            this.duiLabel1.Location = new System.Drawing.Point(5, 0);
            this.duiLabel1.Margin = new System.Windows.Forms.Padding(5, 0, 2, 0);
            this.duiLabel1.Name = "duiLabel1";
            this.duiLabel1.Size = new System.Drawing.Size(283, 29);
            this.duiLabel1.Text = "Dui设计模式";
            this.duiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.duiLabel1.TextInnerPadding = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.duiLabel1.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.duiLabel1.StartPaint += new System.EventHandler(this.duiLabel1_StartPaint);
            // 
            // duiIcon1
            // 
            this.duiIcon1.DesignModeCanResize = false;
            this.duiIcon1.ForeColor = System.Drawing.Color.Lime;
            this.duiIcon1.GraphicsUnit = System.Drawing.GraphicsUnit.Pixel;
            this.duiIcon1.Icon = ((DSkin.Common.FontAwesomeChars)(61658));
            this.duiIcon1.IconSize = 16F;
            this.duiIcon1.Location = new System.Drawing.Point(0, 6);
            this.duiIcon1.Name = "duiIcon1";
            this.duiIcon1.Size = new System.Drawing.Size(12, 19);
            this.duiIcon1.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // 
            // ListItemTemplate
            // 
            this.Controls.Add(this.duiLabel1);
            this.InheritanceSize = new System.Drawing.SizeF(1F, 0F);
            this.Size = new System.Drawing.Size(290, 29);
            this.MouseDoubleClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.ListItemTemplate_MouseDoubleClick);
            this.Load += new System.EventHandler(this.ListItemTemplate_Load);
            this.ResumeLayout();
        }

        #endregion

        /// <summary>
        /// Reads RowData with a hard cast instead of using the cached field, so it throws if
        /// RowData is not a ListItem.
        /// </summary>
        public string FileName
        {
            get { return ((ListItem)this.RowData).FileName; }
        }

        public System.Windows.Forms.Timer Timer
        {
            get
            {
                if (timer == null)
                {
                    timer = new System.Windows.Forms.Timer();
                    // A newly created timer starts running only if the row already matches the
                    // playing file.
                    timer.Enabled = (listItem.FileName.ToLower() == listItem.MainPlayer.MusicCore.FileName.ToLower());
                    timer.Tick += (sender, e) =>
                    {
                        // Each tick forces OnPrePaint to run again, which redraws the progress
                        // bar.
                        Invalidate();
                    };
                }

                return timer;
            }
        }

        private void ListItemTemplate_Load(object sender, EventArgs e)
        {
            this.listItem = this.RowData as ListItem;
            this.duiLabel1.Text = listItem.MusicName;
        }


        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.BackColor = Color.Transparent;
        }

        protected override void OnMouseEnter(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            this.BackColor = Color.FromArgb(50, 0, 0, 0);
        
        }

        protected override void OnIsSelectedChanged(EventArgs e)
        {
            base.OnIsSelectedChanged(e);
            this.Borders.AllColor = this.IsSelected ? Color.FromArgb(200, 255, 255, 255) : Color.Transparent;
        }

        private void duiLabel1_StartPaint(object sender, EventArgs e)
        {
            // Runs before every label paint, so the highlight follows track changes without any
            // other notification.
            if (listItem.FileName.ToLower() == listItem.MainPlayer.MusicCore.FileName.ToLower())
            {
                this.duiIcon1.Visible = true;                
                this.duiLabel1.ForeColor = Color.Lime;
                this.Timer.Enabled = true;
            }
            else
            {
                // Disposing the timer stops repaints for rows that are not playing; a later match
                // recreates it through Timer.
                if (timer != null)
                {
                    this.timer.Dispose();
                    timer = null;
                }

                this.duiLabel1.ForeColor = Color.White;
                this.duiIcon1.Visible = false;
            }
        }

        protected override void OnPrePaint(PaintEventArgs e)
        {
            base.OnPrePaint(e);
            if (listItem.FileName.ToLower() == listItem.MainPlayer.MusicCore.FileName.ToLower())
            {               
                // Fraction of the track played, scaled to the row width; for example, Width 290,
                // CurrentTime 60 and Length 120 give 145 pixels.
                double width = this.Width * LYPlayer.MainPlayer.Instance.MusicCore.CurrentTime / LYPlayer.MainPlayer.Instance.MusicCore.Length;

                // A width of zero or less, such as at the very start of playback, draws nothing.
                if (width > 0)
                {
                    RectangleF rect = new RectangleF(0, 0, (float)width, this.Height);
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(80, 0, 0, 0)))
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                }
            }
        }


        private void ListItemTemplate_MouseDoubleClick(object sender, DuiMouseEventArgs e)
        {
            this.listItem.Play(true);
        }

        /// <summary>
        /// The timer is not held in a components container, so it is released here explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (timer != null)
            {
                this.timer.Dispose();
                timer = null;
            }
            base.Dispose(disposing);
        }
    }
}
