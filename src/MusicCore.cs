using NAudio.Wave;

namespace LYPlayer
{
    /// <summary>
    /// Plays one WAV file at a time; times are in seconds.
    /// </summary>
    public class MusicCore
    {
        private string fileName = "";
        private WaveFileReader reader;
        private WaveOutEvent waveOut;

        public string FileName
        {
            get { return fileName; }
        }

        public double CurrentTime
        {
            get { return reader == null ? 0 : reader.CurrentTime.TotalSeconds; }
        }

        public double Length
        {
            get { return reader == null ? 0 : reader.TotalTime.TotalSeconds; }
        }

        /// <summary>
        /// Opens fileName in place of the song before, which is disposed; autoPlay starts it.
        /// </summary>
        public void Play(string fileName, bool autoPlay)
        {
            WaveFileReader newReader = new WaveFileReader(fileName);
            if (waveOut != null)
            {
                waveOut.Dispose();
                reader.Dispose();
            }
            reader = newReader;
            waveOut = new WaveOutEvent();
            waveOut.Init(reader);
            this.fileName = fileName;
            if (autoPlay)
                waveOut.Play();
        }
    }
}
