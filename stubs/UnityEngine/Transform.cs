// Stand-in for UnityEngine.Transform and RectTransform: the hierarchy (parent, children, sibling order,
// Find by path) and local/world position, rotation and scale computed through the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentRef;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentRef; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentRef != null) t = t.parentRef; return t; } }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parentRef) return;
            Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
            bool before = gameObject.activeInHierarchy;
            if (parentRef != null) parentRef.children.Remove(this);
            parentRef = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
                Engine.MoveToScene(gameObject, newParent.gameObject.scene);
            }
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                Vector3 ps = parentRef == null ? Vector3.one : parentRef.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            bool after = gameObject.activeInHierarchy;
            if (before != after) Engine.HierarchyActiveChanged(gameObject, after);
        }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        /// <summary>
        /// A root object reports 0 here, whereas Unity returns its position among the scene's root
        /// objects.
        /// </summary>
        public int GetSiblingIndex() { return parentRef == null ? 0 : parentRef.children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            // Reordering a root object does nothing in this stub. Unity reorders it among the
            // scene's root objects.
            if (parentRef == null) return;
            parentRef.children.Remove(this);
            parentRef.children.Insert(Mathf.Clamp(index, 0, parentRef.children.Count), this);
        }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }

        public Vector3 lossyScale
        {
            get
            {
                Vector3 p = parentRef == null ? Vector3.one : parentRef.lossyScale;
                return Vector3.Scale(p, localScale);
            }
        }
        public Quaternion rotation
        {
            get { return parentRef == null ? localRotation : parentRef.rotation * localRotation; }
            set { localRotation = parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * value; }
        }
        public Vector3 position
        {
            get { return parentRef == null ? localPosition : parentRef.TransformPoint(localPosition); }
            set { localPosition = parentRef == null ? value : parentRef.InverseTransformPoint(value); }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(dir);
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// Read straight from localPosition, since this stub has no anchors. Unity measures
        /// anchoredPosition from the anchors' reference point.
        /// </summary>
        public Vector2 anchoredPosition { get { return new Vector2(localPosition.x, localPosition.y); } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
        /// <summary>
        /// Built from sizeDelta and pivot only. In Unity, rect also depends on the anchors and
        /// matches this only when both anchors coincide.
        /// </summary>
        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }
    }
}
