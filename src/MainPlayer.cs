using DSkin.Controls;
using DSkin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LYPlayer
{
    /// <summary>
    /// The main window: the playlist of the songs given on the command line.
    /// </summary>
    public class MainPlayer : DSkinForm
    {
        private static MainPlayer instance;
        private MusicCore musicCore = new MusicCore();
        private List<ListItem> listItems = new List<ListItem>();
        private DSkinListBox dSkinListBox1;

        public MainPlayer(string[] fileNames)
        {
            instance = this;
            this.InitializeComponent();
            foreach (string fileName in fileNames)
                listItems.Add(new ListItem(this, fileName));
            this.dSkinListBox1.DataSource = listItems;
        }

        public static MainPlayer Instance
        {
            get { return instance; }
        }

        public MusicCore MusicCore
        {
            get { return musicCore; }
        }

        private void InitializeComponent()
        {
            this.dSkinListBox1 = new DSkinListBox();
            this.SuspendLayout();
            this.dSkinListBox1.BackColor = Color.FromArgb(64, 64, 64);
            this.dSkinListBox1.Dock = DockStyle.Fill;
            this.dSkinListBox1.ItemTemplate = typeof(CoolList.ListItemTemplate);
            this.ClientSize = new Size(300, 400);
            this.Controls.Add(this.dSkinListBox1);
            this.Text = "LYPlayer";
            this.ResumeLayout(false);
        }
    }
}
