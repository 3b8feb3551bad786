using System;
using System.IO;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.TaskScheduler;
using Lib.Core.Utils;
using UnityEngine;

namespace Lib.Core.Data
{
    /// <summary>
    /// Loads assets by path (as "UIAssets/Prefabs/Toasts/DefaultToast.prefab") from the assets
    /// shipped next to the program: a ".prefab" as a GameObject template to instantiate, any other
    /// file as its bytes. The callback runs on a later frame, at the scheduler's first tick after
    /// the frame of the request, and gets null when nothing can be read at the path.
    /// </summary>
    public class DataManager : Singleton<DataManager>
    {
        private static readonly Logger log = Log.GetLoggerForClass(typeof(DataManager));

        private const string PREFAB_EXTENSION = ".prefab";

        public void Load(string path, Delegate<object> onLoad)
        {
            Load(path, Call<object>.Make(onLoad), null);
        }

        public void Load<A>(string path, Delegate<object, A> onLoad, A a)
        {
            Load(path, Call<object>.Make(onLoad, a), null);
        }

        public void Load<A, B>(string path, Delegate<object, A, B> onLoad, A a, B b)
        {
            Load(path, Call<object>.Make(onLoad, a, b), null);
        }

        /// <summary>
        /// When nothing can be read at the path, onFail is called if given, otherwise onLoad with null.
        /// </summary>
        public void Load(string path, Call<object> onLoad, Call onFail)
        {
            Singleton<Scheduler>.Inst.Register(new PendingLoad(Call.Make(() => Finish(path, onLoad, onFail))));
        }

        private void Finish(string path, Call<object> onLoad, Call onFail)
        {
            object asset = Read(path);
            if (asset == null && onFail != null)
            {
                onFail.Process();
            }
            else if (onLoad != null)
            {
                onLoad.Process(asset);
            }
        }

        private object Read(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, path);
            if (!File.Exists(file))
            {
                log.Warn("Asset not found: ", path);
                return null;
            }
            try
            {
                if (path.EndsWith(PREFAB_EXTENSION, StringComparison.OrdinalIgnoreCase))
                {
                    return PrefabLoader.Read(File.ReadAllText(file), Path.GetFileNameWithoutExtension(file));
                }
                return File.ReadAllBytes(file);
            }
            catch (Exception e)
            {
                log.Error("Asset ", path, " could not be read: ", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs the load at the first scheduler tick of a frame after the one it was asked in.
        /// </summary>
        private class PendingLoad : BaseProcess
        {
            private readonly int mFrame = Time.frameCount;
            private readonly Call mLoad;

            public PendingLoad(Call load)
            {
                mLoad = load;
            }

            public override bool Update(float deltaTime)
            {
                if (Time.frameCount <= mFrame)
                {
                    return false;
                }
                mLoad.Process();
                return true;
            }
        }
    }
}
