using Lib.Core.Logging;
using Lib.Core.Utils;
using UnityEngine;

namespace Lib.Engine.Audio
{
    /// <summary>
    /// The sound device, reached through Singleton&lt;AudioEngine&gt;.Inst. A plain stand-in: a
    /// sound plays as one log line, and the listener stays at the origin.
    /// </summary>
    public class AudioEngine : Singleton<AudioEngine>
    {
        private static readonly Logger log = Log.GetLoggerForClass(typeof(AudioEngine));

        public Vector3 ListenerPosition
        {
            get { return Vector3.zero; }
        }

        /// <summary>
        /// A sound of the named bank. source is the object it comes from; the stand-in places
        /// sounds only through SetPos.
        /// </summary>
        public SoundInitParams GetSoundFromBankName(string bank, object source = null)
        {
            return new SoundInitParams(bank);
        }

        public void Play(SoundInitParams sound)
        {
            if (sound == null)
            {
                return;
            }
            float delay = sound.BookStart(Time.time);
            log.Info("Sound ", sound.Bank, delay > 0.0f ? " in " + delay + " s" : string.Empty,
                sound.Pos.HasValue ? " at " + sound.Pos.Value : string.Empty);
        }
    }
}
