// Part of the plain stand-in for the Unity engine: Canvas and CanvasGroup (UnityEngine) and the
// UnityEngine.UI components. UI objects live in screen space: their world position is in pixels
// and a graphic covers the rectangle of its RectTransform (sizeDelta around the pivot, scaled).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        public int sortingOrder;
    }

    /// <summary>alpha stays within 0..1; interactable and blocksRaycasts act on the children.</summary>
    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] float m_Alpha = 1f;
        public float alpha { get => m_Alpha; set => m_Alpha = Mathf.Clamp01(value); }
        public bool interactable = true;
        public bool blocksRaycasts = true;
        public bool ignoreParentGroups;
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] protected Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;
        public virtual Color color { get => m_Color; set => m_Color = value; }
        public bool raycastTarget { get => m_RaycastTarget; set => m_RaycastTarget = value; }
        public RectTransform rectTransform => transform as RectTransform;
        public virtual bool Raycast(Vector2 sp, Camera eventCamera) => rectTransform != null && rectTransform.ScreenRect.Contains(sp);
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;
        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        /// <summary>Stays within 0..1.</summary>
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        public Texture texture { get => m_Texture; set => m_Texture = value; }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler
    {
        [SerializeField] bool m_Interactable = true;
        /// <summary>interactable, and no CanvasGroup above says otherwise.</summary>
        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            for (var t = transform; t != null; t = t.parent)
            {
                var g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled) { if (!g.interactable) return false; if (g.ignoreParentGroups) break; }
            }
            return true;
        }
        public virtual void OnPointerDown(PointerEventData eventData) { }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }
        /// <summary>Invokes onClick when the button is active and interactable.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable()) m_OnClick.Invoke();
        }
    }

    public class InputField : Selectable, IPointerClickHandler
    {
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        /// <summary>The field that has the keyboard (EngineHost.Type writes into it).</summary>
        internal static InputField focused;
        [SerializeField] string m_Text = "";
        public SubmitEvent onEndEdit = new SubmitEvent();
        public string text
        {
            get => m_Text;
            set => m_Text = value ?? "";
        }
        /// <summary>Takes the keyboard when active and interactable.</summary>
        public void ActivateInputField() { if (IsActive() && IsInteractable()) focused = this; }
        public void DeactivateInputField() { if (focused == this) focused = null; }
        public virtual void OnPointerClick(PointerEventData eventData) => ActivateInputField();
        protected override void OnDisable() { DeactivateInputField(); }
    }

    /// <summary>Hits on the active, enabled graphics with raycastTarget under this object whose
    /// screen rectangle holds the pointer, topmost first (higher Canvas sortingOrder, then later in
    /// hierarchy order); a CanvasGroup with blocksRaycasts off hides its children.</summary>
    public class GraphicRaycaster : BaseRaycaster
    {
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
            => RaycastAllGraphics(gameObject, eventData.position, resultAppendList);

        internal static void RaycastAllGraphics(GameObject under, Vector2 p, List<RaycastResult> results)
        {
            var order = new Dictionary<GameObject, int>();
            int n = 0;
            Engine.Walk(g => order[g] = n++);
            var hits = new List<(Graphic g, int sort, int idx)>();
            foreach (var c in Engine.components.ToArray())
            {
                if (!(c is Graphic gr) || gr.destroyed || !gr.enabled || !gr.raycastTarget || !gr.gameObject.activeInHierarchy) continue;
                if (under != null && !gr.transform.IsChildOf(under.transform)) continue;
                if (Blocked(gr.gameObject) || !gr.Raycast(p, null)) continue;
                var cv = gr.GetComponentInParent<Canvas>();
                hits.Add((gr, cv != null ? cv.sortingOrder : 0, order.TryGetValue(gr.gameObject, out var i) ? i : 0));
            }
            hits.Sort((a, b) => a.sort != b.sort ? b.sort.CompareTo(a.sort) : b.idx.CompareTo(a.idx));
            foreach (var h in hits)
                results.Add(new RaycastResult { gameObject = h.g.gameObject });
        }

        static bool Blocked(GameObject g)
        {
            for (var x = g; x != null; x = x.parentGo)
            {
                var cg = x.GetComponent<CanvasGroup>();
                if (cg != null && cg.enabled) { if (!cg.blocksRaycasts) return true; if (cg.ignoreParentGroups) return false; }
            }
            return false;
        }
    }
}
