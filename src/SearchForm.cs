/*
 * Small fixed-size search window with a single text box. SearchText reads and writes the box's
 * text, and every change to it, including one made through the SearchText setter, is raised again
 * as SearchTextChanged.
 */
using DSkin.Forms;
using LYPlayer.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CoolList
{
    public class SearchForm : DSkinForm
    {
        private DSkin.Controls.DSkinTextBox dSkinTextBox2;

        private System.ComponentModel.IContainer components = null;

        public SearchForm()
        {
            this.InitializeComponent();
        }

        private void SearchForm_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.icon;
        }

        public string SearchText
        {
            get
            {
                return this.dSkinTextBox2.Text;
            }
            set
            {
                this.dSkinTextBox2.Text = value;
            }
        }

        public event EventHandler SearchTextChanged;

        private void dSkinTextBox2_TextChanged(object sender, EventArgs e)
        {
            // The delegate is null when nothing has subscribed, so raising it without this check
            // would throw.
            if (this.SearchTextChanged != null)
                this.SearchTextChanged(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dSkinTextBox2 = new DSkin.Controls.DSkinTextBox();
            this.SuspendLayout();
            this.dSkinTextBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.dSkinTextBox2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.dSkinTextBox2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dSkinTextBox2.BitmapCache = false;
            this.dSkinTextBox2.FocusedBorderColor = System.Drawing.Color.Silver;
            this.dSkinTextBox2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dSkinTextBox2.ForeColor = System.Drawing.Color.White;
            this.dSkinTextBox2.HoverBorderColor = System.Drawing.Color.Silver;
            this.dSkinTextBox2.Location = new System.Drawing.Point(22, 37);
            this.dSkinTextBox2.Name = "dSkinTextBox2";
            this.dSkinTextBox2.Size = new System.Drawing.Size(174, 21);
            this.dSkinTextBox2.TabIndex = 2;
            this.dSkinTextBox2.TransparencyKey = System.Drawing.Color.Empty;
            this.dSkinTextBox2.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinTextBox2.WaterText = "";
            this.dSkinTextBox2.WaterTextOffset = new System.Drawing.Point(0, 0);
            this.dSkinTextBox2.TextChanged += new System.EventHandler(this.dSkinTextBox2_TextChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(220, 0, 0, 0);
            this.BorderColor = System.Drawing.Color.Gray;
            this.CanResize = false;
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ClientSize = new System.Drawing.Size(218, 75);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.Controls.Add(this.dSkinTextBox2);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.HaloColor = System.Drawing.Color.Black;
            this.MaximizeBox = false;
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.ShowInTaskbar = false;
            this.Text = "歌曲搜索";
            this.Load += new System.EventHandler(this.SearchForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
