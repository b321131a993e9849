/*
 * Builds the main window from the command-line paths, making one ListItem per path and binding
 * that list to the list box. Its button opens a search window. Each change of the search text
 * rebinds the list box to a new list of the matching items, while the full list is kept unchanged.
 * The static Instance points to the most recently built window, and through it to the MusicCore
 * that this window's rows play through.
 */
using CoolList;
using DSkin.Controls;
using DSkin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LYPlayer
{
    /// <summary>
    /// The main window: the playlist of the songs given on the command line, and the song search.
    /// </summary>
    public class MainPlayer : DSkinForm
    {
        private static MainPlayer instance;
        private MusicCore musicCore = new MusicCore();
        private List<ListItem> listItems = new List<ListItem>();
        private DSkinListBox dSkinListBox1;
        private Button button1;

        public MainPlayer(string[] fileNames)
        {
            // Set before the controls and rows are built, so Instance is already this window while
            // the constructor is still running.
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

        private void button1_Click(object sender, EventArgs e)
        {
            SearchForm searchForm = new SearchForm();
            // Each click makes and subscribes a new search window, so several can be open and each
            // one refilters the same list.
            searchForm.SearchTextChanged += new EventHandler(this.searchForm_SearchTextChanged);
            searchForm.Show(this);
        }

        private void searchForm_SearchTextChanged(object sender, EventArgs e)
        {
            // Both sides are lowered, so "ALP" matches "Alpha" and "alphabet". An empty text is
            // contained in every name and brings back all songs.
            string text = ((SearchForm)sender).SearchText.ToLower();
            List<ListItem> shown = new List<ListItem>();
            foreach (ListItem listItem in listItems)
            {
                if (listItem.MusicName.ToLower().Contains(text))
                    shown.Add(listItem);
            }
            // A fresh list is bound each time and listItems stays whole, so a later, wider search
            // can again find every song.
            this.dSkinListBox1.DataSource = shown;
        }

        private void InitializeComponent()
        {
            this.dSkinListBox1 = new DSkinListBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.dSkinListBox1.BackColor = Color.FromArgb(64, 64, 64);
            this.dSkinListBox1.Dock = DockStyle.Fill;
            this.dSkinListBox1.ItemTemplate = typeof(ListItemTemplate);
            this.button1.Dock = DockStyle.Top;
            this.button1.Text = "搜索";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.ClientSize = new Size(300, 400);
            this.Controls.Add(this.dSkinListBox1);
            this.Controls.Add(this.button1);
            this.Text = "LYPlayer";
            this.ResumeLayout(false);
        }
    }
}
