// Part of the plain stand-in for the Unity engine: Canvas and CanvasGroup (UnityEngine) and the
// UnityEngine.UI components. UI objects live in screen space: their world position is in pixels
// and a graphic covers the rectangle of its RectTransform (sizeDelta around the pivot, scaled).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode = RenderMode.ScreenSpaceOverlay;
        public int sortingOrder;
        public bool overrideSorting;
        public Camera worldCamera;
        public float scaleFactor = 1f;
        public float planeDistance = 100f;
        public bool pixelPerfect;
        public bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;
        public static void ForceUpdateCanvases() { }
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

    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public int fontSize = 14;
        public static Font CreateDynamicFontFromOSFont(string name, int size) => new Font(name) { fontSize = size };
    }

    public sealed class CanvasRenderer : Component
    {
        float alpha = 1f;
        public void SetAlpha(float a) => alpha = a;
        public float GetAlpha() => alpha;
        public bool cull { get; set; }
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
        public Canvas canvas => GetComponentInParent<Canvas>();
        public Material material { get; set; }
        public virtual Material materialForRendering => material;
        public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();
        public int depth => -1;
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => canvasRenderer.SetAlpha(alpha);
        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) => color = targetColor;
        public virtual void SetNativeSize() { }
        public virtual void SetAllDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual bool Raycast(Vector2 sp, Camera eventCamera) => rectTransform != null && rectTransform.ScreenRect.Contains(sp);
    }

    public abstract class MaskableGraphic : Graphic
    {
        public bool maskable { get; set; } = true;
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }
        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;
        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public Sprite overrideSprite { get => m_Sprite; set => m_Sprite = value; }
        public Type type = Type.Simple;
        public FillMethod fillMethod = FillMethod.Radial360;
        public int fillOrigin;
        public bool fillClockwise = true;
        public bool fillCenter = true;
        public bool preserveAspect;
        public float alphaHitTestMinimumThreshold;
        /// <summary>Stays within 0..1.</summary>
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
        public override void SetNativeSize() { if (m_Sprite != null && rectTransform != null) rectTransform.sizeDelta = m_Sprite.rect.size; }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        public Texture texture { get => m_Texture; set => m_Texture = value; }
        public Texture mainTexture => m_Texture;
        public Rect uvRect = new Rect(0, 0, 1, 1);
        public override void SetNativeSize() { if (m_Texture != null && rectTransform != null) rectTransform.sizeDelta = new Vector2(m_Texture.width, m_Texture.height); }
    }

    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public Font font;
        public int fontSize = 14;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public bool supportRichText = true;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize = 10, resizeTextMaxSize = 40;
        public float lineSpacing = 1f;
        public bool alignByGeometry;
        public HorizontalWrapMode horizontalOverflow;
        public VerticalWrapMode verticalOverflow;
        /// <summary>Rough: half the font size per character of the longest line.</summary>
        public float preferredWidth { get { float m = 0; foreach (var l in m_Text.Split('\n')) m = Math.Max(m, l.Length * fontSize * 0.5f); return m; } }
        public float preferredHeight => m_Text.Split('\n').Length * fontSize * lineSpacing * 1.15f;
    }

    public enum Transition { None, ColorTint, SpriteSwap, Animation }

    [Serializable]
    public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
        public static ColorBlock defaultColorBlock => new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.gray, disabledColor = Color.gray, colorMultiplier = 1, fadeDuration = 0.1f };
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        [SerializeField] bool m_Interactable = true;
        [SerializeField] Graphic m_TargetGraphic;
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
        public Graphic targetGraphic { get => m_TargetGraphic; set => m_TargetGraphic = value; }
        public Image image { get => m_TargetGraphic as Image; set => m_TargetGraphic = value; }
        public Transition transition = Transition.ColorTint;
        public ColorBlock colors = ColorBlock.defaultColorBlock;
        public Animator animator => GetComponent<Animator>();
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
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
        public virtual void Select() => EventSystem.current?.SetSelectedGameObject(gameObject);
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }
        /// <summary>Invokes onClick when the button is active and interactable.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData != null && eventData.button != PointerEventData.InputButton.Left) return;
            Press();
        }
        public virtual void OnSubmit(BaseEventData eventData) => Press();
        void Press() { if (IsActive() && IsInteractable()) m_OnClick.Invoke(); }
    }

    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        /// <summary>The field that has the keyboard (EngineHost.Type writes into it).</summary>
        internal static InputField focused;
        [SerializeField] string m_Text = "";
        public Text textComponent;
        public Graphic placeholder;
        public int characterLimit;
        public ContentType contentType;
        public LineType lineType;
        public bool readOnly;
        public SubmitEvent onEndEdit = new SubmitEvent();
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public string text
        {
            get => m_Text;
            set
            {
                var v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (v == m_Text) return;
                m_Text = v;
                if (textComponent != null) textComponent.text = v;
                onValueChanged.Invoke(v);
            }
        }
        public bool isFocused => focused == this;
        /// <summary>Takes the keyboard when active and interactable.</summary>
        public void ActivateInputField() { if (IsActive() && IsInteractable()) focused = this; }
        public void DeactivateInputField() { if (focused == this) focused = null; }
        public override void Select() { base.Select(); ActivateInputField(); }
        public virtual void OnPointerClick(PointerEventData eventData) => ActivateInputField();
        public virtual void OnSubmit(BaseEventData eventData) => ActivateInputField();
        protected override void OnDisable() { DeactivateInputField(); }
    }

    /// <summary>A simple layout pass each frame (after LateUpdate): the active children are placed
    /// one after another from the top (vertical) or left (horizontal), or row by row in a grid, by
    /// their sizeDelta and the spacing; padding and alignment are the top-left ones.</summary>
    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding = new RectOffset();
        public TextAnchor childAlignment = TextAnchor.UpperLeft;
        internal override bool ticks => true;
        internal abstract void Arrange(List<RectTransform> children, Rect area);
        internal override void EngineTick()
        {
            var rt = transform as RectTransform;
            if (rt == null) return;
            var kids = new List<RectTransform>();
            foreach (Transform t in transform)
                if (t.gameObject.activeSelf && t is RectTransform r) kids.Add(r);
            Arrange(kids, rt.rect);
        }
        protected static void Place(RectTransform c, float left, float top)
        {
            var s = c.sizeDelta;
            c.localPosition = new Vector3(left + s.x * c.pivot.x, top - s.y * (1 - c.pivot.y), c.localPosition.z);
        }
    }
    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing;
        public bool childControlWidth, childControlHeight, childForceExpandWidth = true, childForceExpandHeight = true;
    }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        internal override void Arrange(List<RectTransform> children, Rect area)
        {
            float y = area.yMax - padding.top;
            foreach (var c in children) { Place(c, area.xMin + padding.left, y); y -= c.sizeDelta.y * c.localScale.y + spacing; }
        }
    }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        internal override void Arrange(List<RectTransform> children, Rect area)
        {
            float x = area.xMin + padding.left;
            foreach (var c in children) { Place(c, x, area.yMax - padding.top); x += c.sizeDelta.x * c.localScale.x + spacing; }
        }
    }
    public class GridLayoutGroup : LayoutGroup
    {
        public enum Constraint { Flexible, FixedColumnCount, FixedRowCount }
        public Vector2 cellSize = new Vector2(100, 100), spacing;
        public Constraint constraint;
        public int constraintCount = 2;
        internal override void Arrange(List<RectTransform> children, Rect area)
        {
            int cols = constraint == Constraint.FixedColumnCount ? Math.Max(1, constraintCount)
                : Math.Max(1, (int)((area.width - padding.left - padding.right + spacing.x) / Math.Max(1, cellSize.x + spacing.x)));
            for (int i = 0; i < children.Count; i++)
            {
                var c = children[i];
                c.sizeDelta = cellSize;
                Place(c, area.xMin + padding.left + (i % cols) * (cellSize.x + spacing.x), area.yMax - padding.top - (i / cols) * (cellSize.y + spacing.y));
            }
        }
    }

    /// <summary>Hits on the active, enabled graphics with raycastTarget under this object whose
    /// screen rectangle holds the pointer, topmost first (higher Canvas sortingOrder, then later in
    /// hierarchy order); a CanvasGroup with blocksRaycasts off hides its children.</summary>
    public class GraphicRaycaster : BaseRaycaster
    {
        public bool ignoreReversedGraphics = true;
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
            => RaycastAllGraphics(gameObject, eventData.position, resultAppendList, this);

        internal static GameObject TopmostAt(Vector2 p)
        {
            var l = new List<RaycastResult>();
            RaycastAllGraphics(null, p, l);
            return l.Count > 0 ? l[0].gameObject : null;
        }

        internal static void RaycastAllGraphics(GameObject under, Vector2 p, List<RaycastResult> results, BaseRaycaster module = null)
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
            int k = 0;
            foreach (var h in hits)
                results.Add(new RaycastResult { gameObject = h.g.gameObject, module = module, index = k++, depth = h.idx, sortingOrder = h.sort, screenPosition = p, worldPosition = h.g.transform.position });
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

namespace UnityEngine
{
    [Serializable]
    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int horizontal => left + right;
        public int vertical => top + bottom;
    }
}
