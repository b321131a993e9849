/*
 * Holds one playlist song as its file path and the window that owns it. It derives the shown name
 * from the path and hands playback of that path to the window's MusicCore.
 */
using System.IO;

namespace LYPlayer
{
    /// <summary>
    /// One song of the playlist: the row data of a CoolList.ListItemTemplate.
    /// </summary>
    public class ListItem
    {
        private string fileName;
        private MainPlayer mainPlayer;

        public ListItem(MainPlayer mainPlayer, string fileName)
        {
            this.mainPlayer = mainPlayer;
            this.fileName = fileName;
        }

        public string FileName
        {
            get { return fileName; }
        }

        public string MusicName
        {
            // Drops the folder and the extension, so a path ending in \one.wav gives "one".
            get { return Path.GetFileNameWithoutExtension(fileName); }
        }

        public MainPlayer MainPlayer
        {
            get { return mainPlayer; }
        }

        public void Play(bool autoPlay)
        {
            mainPlayer.MusicCore.Play(fileName, autoPlay);
        }
    }
}
