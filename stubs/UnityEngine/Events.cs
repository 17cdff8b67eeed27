// Part of the plain stand-in for the Unity engine: UnityEngine.Events (UnityAction, UnityEvent)
// and UnityEngine.EventSystems (pointer events, the handler interfaces, ExecuteEvents, and the
// EventSystem that turns the host's pointer into presses and clicks on UI objects).
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>Listeners added while a scene builder runs count as persistent (set in the editor):
    /// Instantiate copies them and RemoveAllListeners keeps them, as in Unity.</summary>
    public abstract class UnityEventBase
    {
        internal readonly List<(Delegate d, bool persistent)> calls = new List<(Delegate, bool)>();
        /// <summary>
        /// Unity's AddListener always adds a runtime listener that RemoveAllListeners removes; this
        /// stub stores a call as persistent whenever Engine.building is set when it is added.
        /// </summary>
        protected void Add(Delegate d) { if (d != null) calls.Add((d, Engine.building)); }
        public void RemoveAllListeners() => calls.RemoveAll(c => !c.persistent);
        protected Delegate[] Snapshot() => calls.ConvertAll(c => c.d).ToArray();
        internal UnityEventBase CloneForInstantiate()
        {
            var n = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (var c in calls) if (c.persistent) n.calls.Add(c);
            return n;
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void Invoke() { foreach (UnityAction a in Snapshot()) a(); }
    }
    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in Snapshot()) a(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

    public class BaseEventData
    {
        /// <summary>
        /// This stub ignores the eventSystem argument, whereas Unity's BaseEventData keeps it and
        /// reads the current input module and selected object from it.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    /// <summary>UnityEngine.EventSystems' base of the UI components.</summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() => isActiveAndEnabled;
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
        public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        public static EventFunction<IPointerDownHandler> pointerDownHandler => (h, d) => h.OnPointerDown((PointerEventData)d);
        public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, d) => h.OnPointerClick((PointerEventData)d);

        static bool Eligible(Component c) => !c.destroyed && (!(c is Behaviour b) || b.isActiveAndEnabled);

        /// <summary>Calls the handlers of T on target's components; exceptions are printed.</summary>
        public static void Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            // Unity's ExecuteEvents.Execute returns whether any handler was called (false for a
            // null target); this stub's version returns nothing.
            if (target == null) return;
            foreach (var c in target.components.ToArray())
                if (c is T h && Eligible(c))
                {
                    try { functor(h, eventData); }
                    catch (Exception e) { Engine.LogException(e); }
                }
        }
        static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler
        {
            foreach (var c in go.components) if (c is T && Eligible(c)) return true;
            return false;
        }
        /// <summary>The first object from go up its parents that handles T.</summary>
        public static GameObject GetEventHandler<T>(GameObject go) where T : IEventSystemHandler
        {
            for (var g = go; g != null; g = g.parentGo) if (CanHandleEvent<T>(g)) return g;
            return null;
        }
    }

    /// <summary>The host presses UI objects (EngineHost.PressUI/ReleaseUI); each frame this turns them into
    /// OnPointerDown and OnPointerClick; Return ends editing of the focused InputField (onEndEdit).</summary>
    public class EventSystem : UIBehaviour
    {
        static PointerEventData data;
        static GameObject clickGo;
        internal static GameObject pendingPress;
        internal static bool pendingRelease;
        internal static void ResetPointer() { data = null; clickGo = pendingPress = null; pendingRelease = false; }

        static bool Over(GameObject g, Vector2 p) =>
            g != null && !g.destroyed && (p == data.pressPosition || (g.transform is RectTransform rt && rt.ScreenRect.Contains(p)));

        internal static void Process()
        {
            Vector2 pos = Input.mousePosition;
            if (pendingPress != null)
            {
                var hit = pendingPress;
                pendingPress = null;
                // Unlike Unity, which sets the event data's press, raycast and button fields, this
                // stub's pointer data holds only the current and press positions.
                data = new PointerEventData(null) { position = pos, pressPosition = pos };
                clickGo = null;
                if (!hit.destroyed && hit.activeInHierarchy)
                {
                    var down = ExecuteEvents.GetEventHandler<IPointerDownHandler>(hit);
                    if (down != null) ExecuteEvents.Execute(down, data, ExecuteEvents.pointerDownHandler);
                    clickGo = ExecuteEvents.GetEventHandler<IPointerClickHandler>(hit);
                    var field = hit.GetComponentInParent<InputField>();
                    if (field != null && field.IsInteractable()) field.ActivateInputField();
                }
            }
            else if (data != null && !pendingRelease)
                data.position = pos;
            if (pendingRelease)
            {
                pendingRelease = false;
                if (data != null)
                {
                    data.position = pos;
                    if (clickGo != null && Over(clickGo, pos))
                        ExecuteEvents.Execute(clickGo, data, ExecuteEvents.pointerClickHandler);
                }
                data = null; clickGo = null;
            }
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                var f = InputField.focused;
                if (f != null && f.isActiveAndEnabled)
                {
                    InputField.focused = null;
                    try { f.onEndEdit.Invoke(f.text); } catch (Exception e) { Engine.LogException(e); }
                }
            }
        }
    }
}
