// Part of the plain stand-in for the Unity engine: UnityEngine.Events (UnityAction, UnityEvent)
// and UnityEngine.EventSystems (pointer events, the handler interfaces, ExecuteEvents, and the
// EventSystem that turns the host's pointer into presses, drags and clicks on UI objects).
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
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { currentInputModule = null; }
        public object currentInputModule;
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left, Right, Middle }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public Vector2 delta { get; set; }
        public InputButton button { get; set; }
        public int clickCount { get; set; }
        public float clickTime { get; set; }
        public bool dragging { get; set; }
        public bool eligibleForClick { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
        public BaseRaycaster module;
        public float distance;
        public float index;
        public int depth;
        public int sortingLayer;
        public int sortingOrder;
        public Vector3 worldPosition;
        public Vector3 worldNormal;
        public Vector2 screenPosition;
        public override string ToString() => "Name: " + gameObject;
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
        public static EventFunction<IPointerUpHandler> pointerUpHandler => (h, d) => h.OnPointerUp((PointerEventData)d);
        public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, d) => h.OnPointerClick((PointerEventData)d);
        public static EventFunction<IInitializePotentialDragHandler> initializePotentialDrag => (h, d) => h.OnInitializePotentialDrag((PointerEventData)d);
        public static EventFunction<IBeginDragHandler> beginDragHandler => (h, d) => h.OnBeginDrag((PointerEventData)d);
        public static EventFunction<IDragHandler> dragHandler => (h, d) => h.OnDrag((PointerEventData)d);
        public static EventFunction<IEndDragHandler> endDragHandler => (h, d) => h.OnEndDrag((PointerEventData)d);

        static bool Eligible(Component c) => !c.destroyed && (!(c is Behaviour b) || b.isActiveAndEnabled);

        /// <summary>Calls the handlers of T on target's components; exceptions are printed. True when one was found.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null) return false;
            bool any = false;
            foreach (var c in target.components.ToArray())
                if (c is T h && Eligible(c))
                {
                    any = true;
                    try { functor(h, eventData); }
                    catch (Exception e) { Engine.LogException(e); }
                }
            return any;
        }
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            var h = GetEventHandler<T>(root);
            if (h != null) Execute(h, eventData, functor);
            return h;
        }
        public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler
        {
            if (go == null) return false;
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
    /// OnPointerDown, drags while the pointer moves, OnPointerUp and OnPointerClick; Return ends editing
    /// of the focused InputField (onEndEdit).</summary>
    public class EventSystem : UIBehaviour
    {
        static EventSystem _current;
        public GameObject currentSelectedGameObject { get; private set; }
        protected override void OnEnable() { if (_current == null) _current = this; }
        protected override void OnDisable() { if (_current == this) _current = null; }

        static PointerEventData data;
        static GameObject pressGo, clickGo, dragGo;
        internal static GameObject pendingPress;
        internal static bool pendingRelease;
        internal static void ResetPointer() { data = null; pressGo = clickGo = dragGo = pendingPress = null; pendingRelease = false; _current = null; }

        static bool Over(GameObject g, Vector2 p) =>
            g != null && !g.destroyed && (p == data.pressPosition || (g.transform is RectTransform rt && rt.ScreenRect.Contains(p)));

        internal static void Process()
        {
            Vector2 pos = Input.mousePosition;
            if (pendingPress != null)
            {
                var hit = pendingPress;
                pendingPress = null;
                data = new PointerEventData(_current) { position = pos, pressPosition = pos, eligibleForClick = true, clickCount = 1, clickTime = Time.unscaledTime };
                data.pointerCurrentRaycast = data.pointerPressRaycast = new RaycastResult { gameObject = hit, screenPosition = pos };
                pressGo = clickGo = dragGo = null;
                if (!hit.destroyed && hit.activeInHierarchy)
                {
                    var down = ExecuteEvents.ExecuteHierarchy(hit, data, ExecuteEvents.pointerDownHandler);
                    clickGo = ExecuteEvents.GetEventHandler<IPointerClickHandler>(hit);
                    pressGo = down ?? clickGo;
                    dragGo = ExecuteEvents.GetEventHandler<IDragHandler>(hit);
                    data.pointerPress = pressGo; data.rawPointerPress = hit; data.pointerDrag = dragGo;
                    if (dragGo != null) ExecuteEvents.Execute(dragGo, data, ExecuteEvents.initializePotentialDrag);
                    var field = hit.GetComponentInParent<InputField>();
                    if (field != null && field.IsInteractable()) field.ActivateInputField();
                    if (_current != null) _current.currentSelectedGameObject = pressGo;
                }
            }
            else if (data != null && !pendingRelease && pos != data.position)
            {
                data.delta = pos - data.position;
                data.position = pos;
                if (dragGo != null && !data.dragging && (pos - data.pressPosition).sqrMagnitude >= 100)
                {
                    data.dragging = true;
                    ExecuteEvents.Execute(dragGo, data, ExecuteEvents.beginDragHandler);
                    if (pressGo != dragGo)
                    {
                        if (pressGo != null) ExecuteEvents.Execute(pressGo, data, ExecuteEvents.pointerUpHandler);
                        data.eligibleForClick = false; pressGo = null; data.pointerPress = null;
                    }
                }
                if (data.dragging && dragGo != null) ExecuteEvents.Execute(dragGo, data, ExecuteEvents.dragHandler);
            }
            if (pendingRelease)
            {
                pendingRelease = false;
                if (data != null)
                {
                    data.delta = pos - data.position;
                    data.position = pos;
                    if (pressGo != null) ExecuteEvents.Execute(pressGo, data, ExecuteEvents.pointerUpHandler);
                    if (clickGo != null && data.eligibleForClick && Over(clickGo, pos))
                        ExecuteEvents.Execute(clickGo, data, ExecuteEvents.pointerClickHandler);
                    if (data.dragging && dragGo != null) ExecuteEvents.Execute(dragGo, data, ExecuteEvents.endDragHandler);
                }
                data = null; pressGo = clickGo = dragGo = null;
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
