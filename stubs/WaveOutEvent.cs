// Stand-in for NAudio.WinMM's WaveOutEvent, whose sound output needs Windows and a sound device: it
// reads the provider on a background thread at the provider's real-time rate and drops the samples.
using System;
using System.Diagnostics;
using System.Threading;

namespace NAudio.Wave
{
    public class WaveOutEvent : IDisposable
    {
        private IWaveProvider provider;
        private Thread thread;
        private volatile bool stopped;

        public void Init(IWaveProvider waveProvider)
        {
            provider = waveProvider;
        }

        public void Play()
        {
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run()
        {
            WaveFormat format = provider.WaveFormat;
            byte[] buffer = new byte[format.AverageBytesPerSecond / 20 / format.BlockAlign * format.BlockAlign];
            Stopwatch clock = Stopwatch.StartNew();
            long played = 0;
            int read;
            while (!stopped && (read = provider.Read(buffer, 0, buffer.Length)) > 0)
            {
                played += read;
                // Waits until the chunk just read would have been heard.
                long ahead = played * 1000 / format.AverageBytesPerSecond - clock.ElapsedMilliseconds;
                if (ahead > 0)
                    Thread.Sleep((int)ahead);
            }
        }

        public void Dispose()
        {
            stopped = true;
            if (thread != null)
                thread.Join();
        }
    }
}
