/*
 * Coordinates on-screen dialogs across a list of DialogQueue objects kept sorted by Priority, plus
 * a one-at-a-time toast pipeline. Dialog requests made before OnGameReady are buffered and then
 * replayed. After that, QueueDialog finds the target queue, wraps the request in a DialogPackage
 * with a depth base, and starts loading through DataManager either at once or only when the
 * request outranks everything already shown. Loads finish in OnDialogLoaded. Closing a dialog runs
 * SearchForNextDialogAndOpenIfNotHidden, which restores or opens the next waiting dialog and, when
 * nothing full-screen covers the view, reshows the HUD and resumes toasts. Toasts wait in a FIFO
 * queue and load after a one-second scheduled delay, with mCurrentLoadingToast marking which
 * pending load is still wanted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Game;
using Game.Entity;
using Game.UIControllers;
using Game.UIControllers.Toasts;
using Lib.Core.Converter;
using Lib.Core.Data;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Event;
using Debug = UnityEngine.Debug;
using Component = UnityEngine.Component;
using GameObject = UnityEngine.GameObject;
using Application = UnityEngine.Application;
using CameraClearFlags = UnityEngine.CameraClearFlags;
using Camera = UnityEngine.Camera;
using RenderTexture = UnityEngine.RenderTexture;

namespace Lib.Engine.Entity.UI.UIManagement
{
    /// <summary>
    /// Signature of OnDialogTagLoaded, raised with the dialog's tag after its prefab is
    /// instantiated and set up.
    /// </summary>
    public delegate void UIManagerOnDialogTagLoadedDelegate(string tag);
    /// <summary>
    /// The UI manager.
    /// </summary>
    public class UIManager : Singleton<UIManager>
    {
        private static readonly Logger log = Log.GetLoggerForClass(typeof(UIManager));

        /// <summary>
        /// Starts not ready, so QueueDialog buffers requests and QueueToast drops them until
        /// OnGameReady runs.
        /// </summary>
        public UIManager()
        {
            mIsGameReady = false;
        }

        /// <summary>
        /// Prefab path that QueueSimpleToast uses for every toast; the look comes from the
        /// animation name instead.
        /// </summary>
        public const string DefaultToastLocation = "UIAssets/Prefabs/Toasts/DefaultToast.prefab";

        /// <summary>
        /// Set once by OnGameReady; also gates the pending-call buffer, which is nulled at the same
        /// moment.
        /// </summary>
        private bool mIsGameReady;
        /// <summary>
        /// While true, QueueDialog silently drops requests aimed at user-spawned dialog queues.
        /// </summary>
        private bool mServerSpamProtectionOn;

        /// <summary>
        /// The root transform to manage the UI form
        /// </summary>
        private GameObject mUIRoot;

        /// <summary>
        /// Gate checked by DebugUIManagerStatus; toggled through DEBUGToggleLogging.
        /// </summary>
        private bool DEBUGGING_MANAGER = false;

        public static int SHIPFACTORY_STYLE = 0;

        //ship factory prefabs
        public string[] ShipFactoryPrefabs = new string[] {
                "UIAssets/Prefabs/ShipFactoryDialog/SFHullSelectorDialog.prefab",
                "UIAssets/Prefabs/ShipFactoryDialog/ShipFactoryDialog.prefab",
                "UIAssets/Prefabs/ShipFactory/ShipFactory_Flipped.prefab"
            };


        //new dialog types
        private List<DialogQueue> mDialogQueues = new List<DialogQueue>();
        /// <summary>
        /// Tags whose prefab load has been started but whose OnDialogLoaded has not yet finished;
        /// CloseDialogWithTag uses it to decide whether to cancel a load.
        /// </summary>
        private List<string> mDialogsLoading = new List<string>();
        //game ready pending calls

        private List<PendingQueueCall> mGameReadyPendingCalls = new List<PendingQueueCall>();

        public static int DIALOG_WIDTH = 1024;
        public static int DIALOG_HEIGHT = 768;

        /// <summary>
        /// Raised at the end of OnDialogLoaded, after depths are adjusted and debug queues are
        /// brought to the front.
        /// </summary>
        public event UIManagerOnDialogTagLoadedDelegate OnDialogTagLoaded;

        #region Toast Impl

        /// <summary>
        /// One toast request, kept in mPendingToasts and copied into mCurrentLoadingToast while its
        /// delay and load are in flight.
        /// </summary>
        public struct PendingToastCall
        {
            /// <summary>
            /// Default instance with null Tag and Path, so IsValid is false; it marks "no toast
            /// loading".
            /// </summary>
            public static readonly PendingToastCall EMPTY = new PendingToastCall();

            public string Tag;
            public string Path;
            public string ToastAnimation;

            public Call<GameObject> OnLoad;
            public float DisplayTime;

            /// <summary>
            /// Identity test used to drop stale schedule and load callbacks; DisplayTime is not
            /// compared, and OnLoad is compared with ==, so two requests with the same tag, path,
            /// animation and OnLoad count as the same toast.
            /// </summary>
            public bool IsEquals(PendingToastCall toastCall)
            {
                return Tag == toastCall.Tag &&
                       Path == toastCall.Path &&
                       ToastAnimation == toastCall.ToastAnimation &&
                       OnLoad == toastCall.OnLoad;
            }

            /// <summary>
            /// PlayNextToast treats a valid mCurrentLoadingToast as a load in progress, so a toast
            /// with an empty Tag or Path never blocks the next one.
            /// </summary>
            public bool IsValid
            {
                get { return (!string.IsNullOrEmpty(Tag) && !string.IsNullOrEmpty(Path)); }
            }
        }

        /// <summary>
        /// Saved arguments of one QueueDialog call made before the game was ready, replayed
        /// unchanged by OnGameReady.
        /// </summary>
        public struct PendingQueueCall
        {
            public string Tag;
            public string Path;
            public Call<GameObject> OnLoad;
            public int PriorityQueue;
            public int SubPriority;
        }

        /// <summary>
        /// Toasts waiting to play, in FIFO order; PlayNextToast takes from the front only when no
        /// toast is loading or showing.
        /// </summary>
        private Queue<PendingToastCall> mPendingToasts = new Queue<PendingToastCall>();
        /// <summary>
        /// Toast whose delay or prefab load is in progress; reset to EMPTY when it finishes loading
        /// or is cleared, which turns any late callbacks for it into no-ops.
        /// </summary>
        private PendingToastCall mCurrentLoadingToast = PendingToastCall.EMPTY;


        /// <summary>
        /// Filled asynchronously by OnLoadingIconLoaded, so it stays null until that load
        /// completes.
        /// </summary>
        private GameObject mLoadingIcon;
        /// <summary>
        /// Handle for the one-second delay before a toast loads; it is disposed before a new one is
        /// registered or when toasts are cleared.
        /// </summary>
        private ScheduledCall mToastSchedule;
        /// <summary>
        /// The single toast currently on screen, or null; while it is set, no further toast starts.
        /// </summary>
        private ToastDialog mCurrentToast;
        /// <summary>
        /// Parent object for spawned toasts; it must be assigned before any toast finishes loading.
        /// </summary>
        private GameObject mToastRoot;

        #endregion

        #region Getter/Setter
        /// <summary>
        /// True once OnGameReady has run.
        /// </summary>
        public bool IsInitialised
        {
            get { return mIsGameReady; }            
        }

        public bool ServerSpamProtectionOn
        {
            set { mServerSpamProtectionOn = value; }
        }

        public GameObject UIRoot
        {
            get { return mUIRoot; }
        }

        public GameObject LoadingIcon
        {
            get { return mLoadingIcon; }
        }

        public ToastDialog CurrentToast
        {
            get { return mCurrentToast; }
        }

        public GameObject ToastRoot
        {
            set { mToastRoot = value; }
        }
        #endregion

        /// <summary>
        /// Stores the root that EnableUI and DisableUI toggle; until this is called, both methods
        /// do nothing.
        /// </summary>
        public void Init(GameObject root)
        {
            mUIRoot = root;
        }

        public void DisableUI()
        {
            // Add check for possible null reference exception exposed by unit test engine
            if (mUIRoot != null)
            {
                NGUITools.SetActive(mUIRoot, false); //disable UI        
            }
        }

        public void EnableUI()
        {
            // Add check for possible null reference exception exposed by unit test engine
            if (mUIRoot != null)
            {
                NGUITools.SetActive(mUIRoot, true);  //reenable UI
            }

        }

        /// <summary>
        /// Runs its body only once. The ready flag is set before the buffered calls are replayed,
        /// so each replayed QueueDialog goes straight to the queues instead of adding to the list
        /// that is nulled just below.
        /// </summary>
        public void OnGameReady()
        {
            if (mIsGameReady)
                return;

            InitLoadingIcon();

            mIsGameReady = true;

            // Reports this step as finished to the loading screen, when one exists.
            if (Game.Game.Inst.LoadingScreen != null)
            {
                Game.Game.Inst.LoadingScreen.ItemFinishedLoading(1.0f);
            }

            // Keeps a local reference, because the field is nulled before the replay loop runs.
            List<PendingQueueCall> pendingCalls = mGameReadyPendingCalls;
            int count = pendingCalls.Count;
            mGameReadyPendingCalls = null;

            // Replays requests in the order they arrived, so their relative priority checks happen
            // as if they had been queued after startup.
            for (int i = 0; i < count; ++i)
            {
                PendingQueueCall pendingCall = pendingCalls[i];
                QueueDialog(pendingCall.Tag, pendingCall.Path, pendingCall.OnLoad, pendingCall.PriorityQueue, pendingCall.SubPriority);
            }
        }

        /// <summary>
        /// Closes every queue except debug, HUD and view-switch-immune ones, then reshows game
        /// objects and the HUD.
        /// </summary>
        public void LockView()
        {
            CloseAll();
        }

        public void UnlockView()
        {
        }

        /// <summary>
        /// Re-sorts after each add, so the list stays ascending by Priority; index 0 holds the
        /// lowest number, which every walk in this class treats as frontmost.
        /// </summary>
        public void AddQueue(DialogQueue queue)
        {
            mDialogQueues.Add(queue);
            SortQueuesByPriority();
        }

        private void SortQueuesByPriority()
        {
            // List.Sort is not stable, so queues with equal Priority may swap places.
            mDialogQueues.Sort(delegate(DialogQueue d1, DialogQueue d2)
                {
                    return d1.Priority.CompareTo(d2.Priority);
                });
        }

        /// <summary>
        /// Closes all dialogs and toasts due to disconnect
        /// </summary>
        public void OnDisconnect()
        {
            // Toasts go first, then every non-debug queue including HUD ones, so nothing from the
            // old session stays on screen.
            ClearToasts();
            CloseAll(true);
        }

        /// <summary>
        /// Debug queues are always kept. Unless includingHUD is set, HUD queues and queues immune
        /// to view switches are also kept, and the HUD is unhidden afterwards.
        /// </summary>
        public void CloseAll(bool includingHUD = false)
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if(!mDialogQueues[i].IsDebugLayer)
                {
                    if (includingHUD || (!mDialogQueues[i].IsHUDLayer && !mDialogQueues[i].ImmuneToViewSwitchClosure))
                    {
                        mDialogQueues[i].CloseAllDialogs();
                    }
                }
            }
            ShowGameObjects(true);
            if (!includingHUD)
            {
                SetHUDVisible();
            }
        }

        /// <summary>
        /// Offers the dialog to each queue in priority order until one reports closing it. If no
        /// queue owns it, the object is destroyed directly. In both cases the next waiting dialog
        /// is then evaluated.
        /// </summary>
        public void CloseDialog(DialogController dialog)
        {
            bool closed = false;
            int index = 0;
            while (!closed && index < mDialogQueues.Count)
            {
                closed = mDialogQueues[index].CloseDialog(dialog);
                ++index;
            }

            if (!closed)
            {
                log.Error("Tried to close a dialog that is not in the manager");
                NGUITools.Destroy(dialog.gameObject);
                dialog = null;
            }

            SearchForNextDialogAndOpenIfNotHidden();
            ShowGameObjects(true);
        }

        /// <summary>
        /// The first queue, in priority order, that handles the action consumes it; false means no
        /// queue handled it.
        /// </summary>
        public bool ProcessInput(int action)
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if (mDialogQueues[i].ProcessInput(action))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Targets the first non-HUD, non-debug queue that has an open dialog. It returns true even
        /// when that dialog is not dismissable, so a back press is consumed without closing
        /// anything. It returns false only when no such dialog exists.
        /// </summary>
        public bool CloseCurrentVisibleFullscreenDialog()
        {
            if (mDialogQueues == null)
            {
                return false;
            }

            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if (!mDialogQueues[i].IsHUDLayer && !mDialogQueues[i].IsDebugLayer)
                {
                    DialogPackage dialogPackage = mDialogQueues[i].GetFirstOpenDialogInQueue();
                    if (dialogPackage != null)
                    {
                        if (dialogPackage.Dialog != null && dialogPackage.Dialog.IsDismissable)
                        {
                            log.Info("Closing Current Dialog via BACK");
                            dialogPackage.Dialog.BackButtonClose();
                            return true;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first match found while walking queues in priority order, or null.
        /// </summary>
        public T GetOpenDialogOfType<T>() where T : DialogController
        {
            for (int i = 0; i < mDialogQueues.Count; ++i )
            {
                T dialog = mDialogQueues[i].GetOpenDialogOfType<T>();
                if ( dialog != null )
                {
                    return dialog;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks the non-HUD, non-debug queues in priority order and stops at the first queue that
        /// either reports a restore result of 2 or holds any dialog; in the second case its next
        /// dialog is opened if it is not open already. The HUD and toasts come back only if no
        /// non-empty full-screen queue was passed, and nothing full-screen was opened or restored.
        /// </summary>
        private void SearchForNextDialogAndOpenIfNotHidden()
        {
            bool fullScreenOpened = false;
            bool dialogToggled = false;
            bool visibleOpaqueFound = false;

            for (int i = 0; !dialogToggled && i < mDialogQueues.Count; ++i)
            {
                DialogQueue queue = mDialogQueues[i];
                if (!queue.IsHUDLayer && !queue.IsDebugLayer)
                {
                    // Set only for queues the walk reaches before it stops, so a full-screen queue
                    // further back does not block the HUD.
                    if (queue.IsFullScreen && queue.DialogCount > 0)
                    {
                        visibleOpaqueFound = true;
                    }

                    int restoreNextDialogResult = queue.RestoreNextDialog();
                    dialogToggled = (restoreNextDialogResult == 2);
                    if (!dialogToggled)
                    {
                        if (queue.DialogCount > 0)
                        {
                            if (!queue.GetNextDialogInQueue().IsOpen)
                            {
                                OpenNextDialogInQueue(queue);
                                fullScreenOpened = queue.IsFullScreen;
                            }
                            dialogToggled = true;
                        }
                    }
                    else
                    {
                        fullScreenOpened = queue.IsFullScreen;
                    }
                }
            }


            if (!dialogToggled || !fullScreenOpened)
            {
                if (!visibleOpaqueFound)
                {
                    SetHUDVisible();
                    PlayNextToast();
                }
            }
        }

        /// <summary>
        /// Loading is asynchronous: the queue and package travel with the request to
        /// OnDialogLoaded. Any visible toast is closed first, and the package is marked open and
        /// its tag recorded as loading before the load finishes.
        /// </summary>
        private void OpenNextDialogInQueue(DialogQueue queue)
        {
            DebugUtils.Assert( queue.Layer != null, "Attempting to open a dialog in queue[priority = " + queue.Priority + "] with a null Layer." );

            DialogPackage dialogPackage = queue.GetNextDialogInQueue();
            ClearCurrentToast();
            Singleton<InputManager>.Inst.SetLocked(null);
            Singleton<DataManager>.Inst.Load(dialogPackage.Path,
                                             new Delegate<object, DialogQueue, DialogPackage>(OnDialogLoaded),
                                             queue, dialogPackage);
            dialogPackage.OnOpenDialog();
            mDialogsLoading.Add(dialogPackage.Tag);

            // For queues configured this way, dialogs in every queue with a larger Priority
            // number, which lies behind this one, are hidden too.
            if (queue.DialogsHideLowerPriorityDialogs)
            {
                queue.HideLowerPriorityDialogs();
                for (int i = 0; i < mDialogQueues.Count; ++i)
                {
                    DialogQueue otherQueue = mDialogQueues[i];
                    if (otherQueue.Priority > queue.Priority)
                    {
                        otherQueue.HideOpenDialogs();
                    }
                }
            }
        }

        /// <summary>
        /// Instantiates the prefab under the queue's Layer. A prefab without a DialogController is
        /// logged and the method returns early, so the tag stays in mDialogsLoading and the package
        /// is never given the object.
        /// </summary>
        private void OnDialogLoaded(object obj, DialogQueue queue, DialogPackage package)
        {
            DebugUtils.Assert(obj != null, "Dialog object failed to load: " + package.Tag);

            GameObject dialogObject = NGUITools.AddChild(queue.Layer, obj as GameObject);
            DialogController dialogController = dialogObject.GetComponent<DialogController>();
            if (dialogController == null)
            {
                log.Fatal("Dialog controller not found on prefab: ", package.Path);
                return;
            }
            dialogController.SetUIManager(this);
            // From here the dialog counts as loaded, so CloseDialogWithTag closes it through its
            // controller instead of cancelling a load.
            mDialogsLoading.Remove(package.Tag);

            package.OnLoadDialog(dialogObject, dialogController);
            package.NormalizeDialogWidgetDepths(dialogObject);
            package.AdjustDepth();
            
            // Runs after each load, so a newly added dialog never ends up above the debug layers.
            PushDebugQueuesToTop();

            if (OnDialogTagLoaded != null)
                OnDialogTagLoaded(package.Tag);
        }


        /// <summary>
        /// Brings the first dialog of each debug queue to the front.
        /// </summary>
        private void PushDebugQueuesToTop()
        {
            for (int i = 0; i < mDialogQueues.Count; ++i )
            {
                if (mDialogQueues[i].IsDebugLayer)
                {
                    mDialogQueues[i].BringFirstToFront();
                }
            }
        }

        /// <summary>
        /// Walks the non-debug queues in ascending order. An empty queue whose Priority is larger
        /// than the requested one means nothing shown outranks the request, so the result is true.
        /// The first non-empty queue decides: true only if it is the requested queue and the
        /// sub-priority leads within it. For example, with queue 0 already holding a dialog, a
        /// request for queue 1 returns false and waits. A walk that finds nothing also returns
        /// true.
        /// </summary>
        private bool IsPackageHighestPriority(int queue, int subqueue)
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                DialogQueue dialogQueue = mDialogQueues[i];
                if (!dialogQueue.IsDebugLayer)
                {
                    if (dialogQueue.DialogCount == 0)
                    {
                        if (queue < dialogQueue.Priority)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return queue == dialogQueue.Priority && dialogQueue.IsPackageHighestPriorityInQueue(subqueue);
                    }
                }
            }

            return true;
        }



        #region Externalized API
        /// <summary>
        /// Returns the first queue whose Priority matches exactly, or null.
        /// </summary>
        private DialogQueue FindQueueWithPriority(int priority)
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if (mDialogQueues[i].Priority == priority)
                {
                    return mDialogQueues[i];
                }
            }
            return null;
        }

        /// <summary>
        /// QueueDialog() adds a dialog to the proper queue.
        /// At least one dialog queue must exist before the dialog is taken from the queue to be loaded.
        /// </summary>
        /// <param name="tag">Label Tag for this dialog.</param>
        /// <param name="path">The path to the dialog prefab.</param>
        /// <param name="priorityQueue">The priority of the queue to which this dialog will be added.</param>
        /// <param name="subPriority">The priority within the queue in which this dialog will be added.</param>
        public void QueueDialog(string tag, string path, Call<GameObject> onLoad, int priorityQueue, int subPriority)
        {
            // Before OnGameReady, the request is only stored; no queue lookup or duplicate check
            // happens until it is replayed.
            if (!mIsGameReady)
            {
                mGameReadyPendingCalls.Add(
                new PendingQueueCall
                {
                    Tag = tag,
                    Path = path,
                    OnLoad = onLoad,
                    PriorityQueue = priorityQueue,
                    SubPriority = subPriority
                });
                return;
            }

            // An unknown priority drops the request after logging an error; nothing is buffered
            // for later.
            DialogQueue targetQueue = FindQueueWithPriority(priorityQueue);
            if (targetQueue == null)
            {
                log.Error("Launch failed - queue not found: ", priorityQueue);
                return;
            }

            // On user-spawned layers a tag already present is ignored, so repeated taps cannot
            // stack copies of the same dialog.
            if (targetQueue.IsUserSpawnedDialogLayer && targetQueue.GetDialogPackageByTag(tag) != null)
            {
                // Prevent same user spawned dialog resetHUDVisible when user tap too fast.
                return;
            }

            if (mServerSpamProtectionOn && targetQueue.IsUserSpawnedDialogLayer)
            {
                // drop user request when server spam server
                return;
            }
            // get depth order
            int oIndex = 0;
            // This always finds an index, because targetQueue came from this list. The depth base
            // is (queue count − index) × 2000; with 4 queues, index 1 gets 6000 and index 3 gets
            // 2000, so earlier queues draw above later ones.
            for (; targetQueue.Priority != mDialogQueues[oIndex].Priority; ++oIndex) ;
            int baseDepthOrder = (mDialogQueues.Count - oIndex) * 2000;
            DialogPackage dialogPackage = new DialogPackage(path, subPriority, tag, onLoad, baseDepthOrder);
            targetQueue.AddDialogPackage(dialogPackage);

            // HUD, debug and sub-priority-ignoring queues load immediately, regardless of other
            // queues. Other dialogs load now only if they outrank everything shown; otherwise they
            // wait until a close triggers SearchForNextDialogAndOpenIfNotHidden.
            if (targetQueue.IsHUDLayer || targetQueue.IsDebugLayer ||
                targetQueue.IgnoreSubPriorities)
            {
                OpenHUDElement(targetQueue, dialogPackage);
            }
            else if (IsPackageHighestPriority(priorityQueue, subPriority))
            {
                OpenNextDialogInQueue(targetQueue);
            }

            // Hides game objects only when a full-screen queue now holds a dialog; see
            // ShowGameObjects.
            ShowGameObjects(false);
        }

        /// <summary>
        /// Queues the dialog the init properties name, unless they refuse it (CanLoadDialog); once
        /// loaded, a dialog that is an IPropertyInitialisableDialog of their type gets them.
        /// </summary>
        public void QueueDialog(DialogInitProperties properties)
        {
            // Properties can veto the request, in which case nothing is queued.
            if (!properties.CanLoadDialog())
            {
                return;
            }
            // Passes the properties object along with the load callback, so
            // OnPropertiesDialogLoaded receives it with the instantiated dialog.
            QueueDialog(properties.DialogTag, properties.PrefabPath, Call<GameObject>.Make<DialogInitProperties>(OnPropertiesDialogLoaded, properties), properties.PriorityQueue, properties.SubPriority);
        }

        /// <summary>
        /// Builds IPropertyInitialisableDialog&lt;T&gt; from the runtime type of properties, so a
        /// controller must implement the interface for that exact type. InitDialog is then invoked
        /// by name. A missing controller or a non-matching one makes this a no-op, because
        /// IsInstanceOfType returns false for null.
        /// </summary>
        private void OnPropertiesDialogLoaded(GameObject dialog, DialogInitProperties properties)
        {
            Type initialisable = typeof(IPropertyInitialisableDialog<>).MakeGenericType(properties.GetType());
            DialogController controller = dialog.GetComponent<DialogController>();
            if (initialisable.IsInstanceOfType(controller))
            {
                initialisable.GetMethod("InitDialog").Invoke(controller, new object[] { properties });
            }
        }

        /// <summary>
        /// Loads without priority checks, toast clearing or hiding other queues. HUD elements,
        /// except those on the modal tutorial layer, start hidden while a full-screen dialog is
        /// open.
        /// </summary>
        private void OpenHUDElement(DialogQueue queue, DialogPackage package)
        {
            Singleton<DataManager>.Inst.Load(package.Path,
                new Delegate<object, DialogQueue, DialogPackage>(OnDialogLoaded),
                queue, package);
            package.OnOpenDialog();
            mDialogsLoading.Add(package.Tag);
            
            if (queue.IsHUDLayer && !queue.IsModalDialogTutorialLayer && IsFullScreenDialogOpen())
            {
                package.HideDialog(true);
            }
        }
        /// <summary>
        /// Returns the package from the first queue that has the tag, or null.
        /// </summary>
        public DialogPackage GetDialogPackageWithTag(string tag)
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if (mDialogQueues[i].GetDialogPackageByTag(tag) != null)
                {
                    return mDialogQueues[i].GetDialogPackageByTag(tag);
                }
            }
            return null;
        }

        /// <summary>
        /// Handles three cases. A loaded dialog closes through its controller. A package not yet
        /// opened is removed by the first queue that accepts the tag, and that early return skips
        /// the ShowGameObjects call at the end. An opened package still in loading has its load
        /// cancelled.
        /// </summary>
        public void CloseDialogWithTag(string tag)
        {
            DialogPackage dialogPackage = GetDialogPackageWithTag(tag);
            if (dialogPackage != null)
            {
                DialogController controller = dialogPackage.Dialog;
                if (controller != null)
                {
                    controller.Close();
                }
                else if (!dialogPackage.IsOpen)
                {
                    for (int i = 0; i < mDialogQueues.Count; ++i)
                    {
                        if (mDialogQueues[i].CloseDialogByTag(tag))
                        {
                            return;
                        }
                    }
                }
                else if (IsDialogInLoadingQueue(tag))
                {
                    dialogPackage.CancelLoad();
                }
            }
            ShowGameObjects(true);
        }

        public bool DialogPackageWithTagExists(string tag)
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if (mDialogQueues[i].GetDialogPackageByTag(tag) != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the first queue holding the tag decides; true requires the package to be both open
        /// and not hidden.
        /// </summary>
        public bool DialogPackageWithTagExistsAndVisible(string tag)
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                DialogPackage package = mDialogQueues[i].GetDialogPackageByTag(tag);
                if (package != null)
                {
                    return package.IsOpen && !package.IsHidden;
                }
            }
            return false;
        }

        /// <summary>
        /// Linear scan of tags whose loads are still in progress.
        /// </summary>
        public bool IsDialogInLoadingQueue(string tag)
        {
            for (int i = 0; i < mDialogsLoading.Count; ++i)
            {
                if (mDialogsLoading[i] == tag)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Unhides HUD queues in priority order but stops at the first view-switch-immune queue
        /// holding dialogs, so HUD queues behind it stay hidden.
        /// </summary>
        public void SetHUDVisible()
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if (mDialogQueues[i].ImmuneToViewSwitchClosure && mDialogQueues[i].DialogCount > 0)
                {
                    return;
                }

                if (mDialogQueues[i].IsHUDLayer)
                {
                    mDialogQueues[i].UnhideAllDialogs();
                }
            }
        }

        /// <summary>
        /// Suppress the HUD. It's hidden but not removed. However it can not update its own states.
        /// For the time when we have nested popup dialog in hud layer.
        /// </summary>
        public void SuppressHUD()
        {
            // Follows the same walk and early stop as SetHUDVisible, but hides the HUD queues'
            // open dialogs instead of unhiding them.
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if (mDialogQueues[i].ImmuneToViewSwitchClosure && mDialogQueues[i].DialogCount > 0)
                {
                    return;
                }

                if (mDialogQueues[i].IsHUDLayer)
                {
                    mDialogQueues[i].HideOpenDialogs();
                }
            }
        }
        #endregion

        /// <summary>
        /// Calls to this method are omitted unless a conditional symbol named FALSE is defined, and
        /// even then it logs only while DEBUGGING_MANAGER is true.
        /// </summary>
        [Conditional("FALSE")]
        public void DebugUIManagerStatus(string call)
        {
            if (!DEBUGGING_MANAGER)
                return;

            log.Info("---------- UI Manager status [", call, "] ---------- ");
            log.Info("Queue count: ", mDialogQueues.Count, "     View locked: ", mIsGameReady.ToString());

            string loadingStatus = "NONE";
            if (mDialogsLoading.Count > 0)
            {
                loadingStatus = string.Join(", ", mDialogsLoading.ToArray());
            }
            log.Info("Dialogs in opening state: ", loadingStatus);

            var totalTags = new List<string>();
            var openTags = new List<string>();
            var hiddenTags = new List<string>();
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                DialogQueue queue = mDialogQueues[i];
                var logString = StringUtil.EmptyStringBuilder.Append("--- Queue Priority [").Append(queue.Priority).Append("] -> ");

                var qTotalTags = queue.DialogTagList();
                var qOpenTags = queue.OpenDialogTagList();
                var qHiddenTags = queue.HiddenDialogTagList();

                logString.Append("[TOTAL: ").Append(qTotalTags.Count).Append(" : {").Append(string.Join(", ", qTotalTags.ToArray())).Append('}');
                if (qOpenTags.Count > 0)
                {
                    logString.Append(", OPEN: ").Append(qOpenTags.Count).Append(" : {").Append(string.Join(", ", qOpenTags.ToArray())).Append('}');
                }
                if (qHiddenTags.Count > 0)
                {
                    logString.Append(", HIDDEN: ").Append(qHiddenTags.Count).Append(" : {").Append(string.Join(", ", qHiddenTags.ToArray())).Append('}');
                }
                logString.Append(']');
                log.Info(logString);

                for (int j = 0; j < qTotalTags.Count; j++)
                {
                    totalTags.Add(qTotalTags[j]);
                }
                for (int j = 0; j < qOpenTags.Count; j++)
                {
                    openTags.Add(qOpenTags[j]);
                }
                for (int j = 0; j < qHiddenTags.Count; j++)
                {
                    hiddenTags.Add(qHiddenTags[j]);
                }
            }

            log.Info("Total Dialogs in UI Manager: ", totalTags.Count, " : {", string.Join(", ", totalTags.ToArray()), "}");
            log.Info("Open Dialogs in UI Manager: ", openTags.Count, " : {", string.Join(", ", openTags.ToArray()), "}");
            log.Info("Hidden Dialogs in UI Manager: ", hiddenTags.Count, " : {", string.Join(", ", hiddenTags.ToArray()), "}");
        }

        /// <summary>
        /// Checks every queue, HUD and debug included, for a full-screen queue that holds any
        /// dialog, open or waiting.
        /// </summary>
        public bool IsFullScreenDialogOpen()
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if (mDialogQueues[i].DialogCount > 0 && mDialogQueues[i].IsFullScreen)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Closes only the first queue with a matching Priority; an unknown priority does nothing.
        /// </summary>
        public void CloseAllDialogsOnLayer(int priority)
        {
            for (int i = 0; i < mDialogQueues.Count; ++i)
            {
                if (mDialogQueues[i].Priority == priority)
                {
                    mDialogQueues[i].CloseAllDialogs();
                    return;
                }
            }
        }

        public void DEBUGToggleLogging(bool enabled)
        {
            DEBUGGING_MANAGER = enabled;
            if (!enabled)
                log.Info("UI Manager debug logging disabled");
        }

        public void DEBUGPingLogging()
        {
            bool prevState = DEBUGGING_MANAGER;
            DEBUGGING_MANAGER = true;
            DEBUGGING_MANAGER = prevState;
        }

        /// <summary>
        /// ShowGameObjects() Shows or hides objects in the game, view agnostic.
        /// </summary>
        public void ShowGameObjects(bool show)
        {
            // Applies the request only when it agrees with the full-screen state: show = true
            // takes effect only with no full-screen dialog present, and show = false only with one
            // present.
            if (IsFullScreenDialogOpen() == !show)
            {
                RootView.Inst.ShowGameObjects = show;
            }
        }

        /// <summary>
        /// Asynchronous; LoadingIcon stays null until the callback below runs.
        /// </summary>
        public void InitLoadingIcon()
        {
            Singleton<DataManager>.Inst.Load("UIAssets/Prefabs/GenericComponents/SimpleLoadingIcon.prefab", new Delegate<object>(OnLoadingIconLoaded));
        }

        private void OnLoadingIconLoaded(object obj)
        {
            mLoadingIcon = obj as GameObject;
        }

        #region Toast Impl

        /// <summary>
        /// Unlike dialogs, toasts requested before the game is ready are dropped, not buffered.
        /// </summary>
        public void QueueToast(string tag, string url, float displayTime, Call<GameObject> onLoad = null)
        {
            if (!mIsGameReady)
            {
                return;
            }

            PendingToastCall toastCall = new PendingToastCall
                                             {
                                                 Tag = tag,
                                                 Path = url,
                                                 OnLoad = onLoad,
                                                 DisplayTime = displayTime
                                             };
            mPendingToasts.Enqueue(toastCall);
            log.Info("Adding toast " + toastCall.Tag + "(" + url + ") to the queue.  " + mPendingToasts.Count + " toasts are now Queued");
            PlayNextToast();
        }

        /// <summary>
        /// Use simple toast prefab with different animations to create view. 
        /// </summary>
        public void QueueSimpleToast(string tag, string toastAnimation, float displayTime, Call<GameObject> onLoad = null)
        {
            // Always uses the default prefab and has no game-ready check; the animation named here
            // is played once the toast loads.
            PendingToastCall toastCall = new PendingToastCall
            {
                Tag = tag,
                Path = DefaultToastLocation,
                ToastAnimation = toastAnimation,
                OnLoad = onLoad,
                DisplayTime = displayTime
            };
            mPendingToasts.Enqueue(toastCall);
            log.Info("Adding toast " + toastCall.Tag + "(" + toastAnimation + ") to the queue.  " + mPendingToasts.Count + " toasts are now Queued");
            PlayNextToast();
        }

        /// <summary>
        /// Only the current toast advances the queue; closing any other toast is ignored.
        /// </summary>
        public void OnToastClose(ToastDialog toast)
        {
            if (mCurrentToast == toast)
            {
                mCurrentToast = null;
                PlayNextToast();
            }
        }

        /// <summary>
        /// Toasts stay queued while a full-screen dialog is open;
        /// SearchForNextDialogAndOpenIfNotHidden calls this again once the view is uncovered.
        /// </summary>
        private void PlayNextToast()
        {
            // Ignore toast if fullscreen view showing
            if (IsFullScreenDialogOpen())
            {
                return;
            }

            // Starts a toast only when none is loading, none is showing and one is waiting.
            if (!mCurrentLoadingToast.IsValid && mCurrentToast == null && mPendingToasts.Count > 0)
            {
                PendingToastCall toastCall = mPendingToasts.Dequeue();
                mCurrentLoadingToast = toastCall;
                log.Info("Loading Toast " + toastCall.Tag + ".  " + mPendingToasts.Count + " toasts remaining in the queue");
                
                Singleton<Scheduler>.Inst.SafeUnregisterAndDispose(ref mToastSchedule);
                // Loads after a one-second delay. Any previous schedule was disposed just above,
                // so at most one delay is pending.
                mToastSchedule = new ScheduledCall(Call.Make(OnToastSheduleReady, toastCall), 1.0f);
                Singleton<Scheduler>.Inst.Register(mToastSchedule);
            }
        }

        /// <summary>
        /// Skips the load if the toast was cleared or replaced during the delay.
        /// </summary>
        private void OnToastSheduleReady(PendingToastCall pendingToastCall)
        {
            mToastSchedule = null;
            if (pendingToastCall.IsEquals(mCurrentLoadingToast))
            {
                Singleton<DataManager>.Inst.Load(pendingToastCall.Path, new Delegate<object, PendingToastCall>(OnToastLoaded), pendingToastCall);
            }
        }

        /// <summary>
        /// The same identity check discards a load result that arrives after ClearCurrentToast.
        /// </summary>
        private void OnToastLoaded(object obj, PendingToastCall pendingToastCall)
        {
            if (pendingToastCall.IsEquals(mCurrentLoadingToast))
            {
                GameObject toastObject = NGUITools.AddChild(mToastRoot, obj as GameObject);
                ToastDialog toast = toastObject.GetComponent<ToastDialog>();
                // A prefab without ToastDialog leaves mCurrentToast null. The loading marker is
                // still reset below, and the next toast starts on the next PlayNextToast call.
                if (toast != null)
                {
                    log.Info(pendingToastCall.Tag + " loaded.");
                    
                    // Display time and tag are set before the animation starts and before the
                    // caller's OnLoad runs.
                    toast.ToastTime = pendingToastCall.DisplayTime;
                    mCurrentToast = toast;
                    toast.DialogTag = pendingToastCall.Tag;
                    if (!string.IsNullOrEmpty(pendingToastCall.ToastAnimation))
                    {
                        mCurrentToast.PlayToast(pendingToastCall.ToastAnimation);
                    }
                    if (pendingToastCall.OnLoad != null)
                    {
                        pendingToastCall.OnLoad.Process(toast.gameObject);
                    }
                }
                mCurrentLoadingToast = PendingToastCall.EMPTY;
            }
        }

        /// <summary>
        /// Cancels the pending delay and forgets the loading toast, so any in-flight callbacks
        /// become no-ops. The field is cleared before Close, so an OnToastClose for this toast
        /// finds no match and does not start the next one.
        /// </summary>
        public void ClearCurrentToast()
        {
            Singleton<Scheduler>.Inst.SafeUnregisterAndDispose(ref mToastSchedule);
            mCurrentLoadingToast = PendingToastCall.EMPTY;
            if (mCurrentToast != null)
            {
                ToastDialog toast = mCurrentToast;
                mCurrentToast = null;
                toast.Close();
            }            
        }

        /// <summary>
        /// Also empties the waiting queue, so no toast plays after a disconnect.
        /// </summary>
        private void ClearToasts()
        {
            ClearCurrentToast();
            mPendingToasts.Clear();
        }
        #endregion

        /// <summary> Debug helper method </summary>
        public void LoadTestBattleResultToast(string name)
        {
            // Loads a battle result from the combat folder, replaces each player whose id is -1
            // with the local user's id and name, then shows it as a battle toast; int.Parse throws
            // if USER_ID is not numeric.
            Singleton<DataManager>.Inst.Load("combat/" + name + ".txt",
                Call<object>.Make(
                    delegate(object o)
                    {
                        Game.Descriptor.BattleResultDescr result = Game.Descriptor.BattleResultDescr.LoadFromBytes((byte[])o, string.Empty);
                        for ( int i = 0; i < result.players.Length; ++i )
                        {
                            if ( result.players[i].id == -1 )
                            {
                                result.players[i].id = int.Parse(Singleton<Game.Config>.Inst.USER_ID);
                                result.players[i].playerName = Singleton<RootView>.Inst.BaseControl.PlayerInfo.PlayerName;
                            }
                        }

                        Singleton<RootView>.Inst.LoadBattleToast(result, result.BattleID);
                    }), null
                );
        }
    }
}
