// Stand-in for the game engine's transforms: a tree of 2D positions with z rotations.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        float angle;

        public Transform parent { get; private set; }
        public Transform root => parent == null ? this : parent.root;
        public int childCount => children.Count;
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Quaternion localRotation
        {
            get => Quaternion.Euler(0, 0, angle);
            set => angle = value.z;
        }

        float worldAngle => angle + (parent == null ? 0 : parent.worldAngle);

        public Vector3 position
        {
            // Parent scale is ignored here; Unity's world position also scales the local position
            // by the parents' scale.
            get => parent == null ? localPosition : parent.position + Turn(localPosition, parent.worldAngle);
            set => localPosition = parent == null ? value : Turn(value - parent.position, -parent.worldAngle);
        }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
            return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
        }

        /// <summary>
        /// The local position is kept, so the world position moves; Unity's SetParent keeps the
        /// world position by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];

        public Transform Find(string name) => children.Find(c => c.name == name);

        public void SetAsFirstSibling()
        {
            if (parent == null) return;
            parent.children.Remove(this);
            parent.children.Insert(0, this);
        }

        public void Rotate(Vector3 eulers) => angle += eulers.z;

        public void Rotate(Vector3 axis, float degrees) => angle += axis.z * degrees;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        public Vector2 sizeDelta { get; set; }
    }
}
