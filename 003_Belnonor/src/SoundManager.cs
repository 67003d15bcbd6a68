using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace Belnonor
{
    /// <summary>
    /// Plays the extracted sound files with NAudio. Commands are queued and carried out in order
    /// on a thread of its own, so the UI thread never waits on the device. A playing sound starts
    /// again every Length, after BSConstants.DelayToLoopAudio ms, until it is stopped.
    /// </summary>
    public class SoundManager : IDisposable
    {
        private readonly BlockingCollection<Action> _commands = new BlockingCollection<Action>();
        private readonly Thread _worker;

        /// <summary>
        /// Time played of the current round; it stands still while paused.
        /// </summary>
        private readonly Stopwatch _loopClock = new Stopwatch();

        private TimeSpan _loopLength;
        private bool _isPaused;
        private AudioFileReader _reader;
        private WaveOutEvent _output;

        public SoundManager()
        {
            _worker = new Thread(Run) { IsBackground = true, Name = "SoundManager" };
            _worker.Start();
        }

        /// <summary>
        /// Queues a command: Play opens FilePath and loops it, ChangeVolume sets a new level for
        /// what plays, Pause and Resume hold and continue it.
        /// </summary>
        public void PutCmd(SoundCmd cmd)
        {
            Enqueue(() => Execute(cmd));
        }

        /// <summary>
        /// Queues silence: what plays stops and is closed.
        /// </summary>
        public void Stop()
        {
            Enqueue(StopPlayback);
        }

        /// <summary>
        /// Stops what plays and releases the device; later commands are dropped.
        /// </summary>
        public void Dispose()
        {
            _commands.CompleteAdding();
            _worker.Join();
            _commands.Dispose();
        }

        private void Enqueue(Action command)
        {
            if (!_commands.IsAddingCompleted)
                _commands.Add(command);
        }

        /// <summary>
        /// Waits for the next command until the current round is over, then starts the sound
        /// again. An error is written to the console and the next command still runs.
        /// </summary>
        private void Run()
        {
            while (!_commands.IsCompleted)
            {
                try
                {
                    Action command;
                    if (_commands.TryTake(out command, TimeToNextRound()))
                        command();
                    else if (_reader != null)
                        StartRound();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Sound error: {0}", ex.Message);
                    StopPlayback();
                }
            }

            StopPlayback();
        }

        private int TimeToNextRound()
        {
            if (_reader == null || _isPaused)
                return Timeout.Infinite;

            var wait = _loopLength + TimeSpan.FromMilliseconds(BSConstants.DelayToLoopAudio) - _loopClock.Elapsed;
            return wait > TimeSpan.Zero ? (int)wait.TotalMilliseconds : 0;
        }

        private void Execute(SoundCmd cmd)
        {
            switch (cmd.Action)
            {
                case CmdType.Play:
                    Play(cmd);
                    break;
                case CmdType.ChangeVolume:
                    if (_reader != null)
                        _reader.Volume = Gain(cmd.Dbr, cmd.Weight);
                    break;
                case CmdType.Pause:
                    if (_output != null && !_isPaused)
                    {
                        _output.Pause();
                        _loopClock.Stop();
                        _isPaused = true;
                    }
                    break;
                case CmdType.Resume:
                    if (_output != null && _isPaused)
                    {
                        _output.Play();
                        _loopClock.Start();
                        _isPaused = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Stops what plays, then opens the file with its level and balance and starts the first
        /// round.
        /// </summary>
        private void Play(SoundCmd cmd)
        {
            StopPlayback();

            var path = cmd.FilePath.IsAbsoluteUri ? cmd.FilePath.LocalPath : cmd.FilePath.OriginalString;
            _reader = new AudioFileReader(path) { Volume = Gain(cmd.Dbr, cmd.Weight) };

            // Balance -10000 leaves only the left ear, 10000 only the right, 0 both.
            var left = cmd.Balance > 0 ? 1f - cmd.Balance / 10000f : 1f;
            var right = cmd.Balance < 0 ? 1f + cmd.Balance / 10000f : 1f;

            _output = new WaveOutEvent();
            _output.Init(_reader.ToMono().ToStereo(left, right));
            _loopLength = cmd.Length.HasTimeSpan ? cmd.Length.TimeSpan : _reader.TotalTime;

            StartRound();
        }

        private void StartRound()
        {
            _reader.Position = 0;
            _output.Play();
            _loopClock.Restart();
        }

        private void StopPlayback()
        {
            if (_output != null)
            {
                _output.Stop();
                _output.Dispose();
                _output = null;
            }

            if (_reader != null)
            {
                _reader.Dispose();
                _reader = null;
            }

            _isPaused = false;
            _loopClock.Reset();
        }

        /// <summary>
        /// Dbr is the slider's 0-84 on a scale whose top, BSConstants.MaxDbr, is full level: the
        /// gain is Dbr - MaxDbr dB, times the band's weight.
        /// </summary>
        private static float Gain(int dbr, double weight)
        {
            return (float)(Math.Pow(10, (dbr - BSConstants.MaxDbr) / 20) * weight);
        }
    }
}
