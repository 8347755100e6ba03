// Stand-in for Unity's Input and the touch types: the host feeds mouse button 0 and touches for
// one frame, and the camera maps screen pixels to world units.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public static class Input
    {
        static bool botaoDesceu;
        static readonly List<Touch> toques = new List<Touch>();
        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button) => button == 0 && botaoDesceu;
        public static int touchCount => toques.Count;
        public static Touch GetTouch(int index) => toques[index];

        /// <summary>Host side: mouse button 0 goes down during the next frame.</summary>
        public static void FeedMouseDown(Vector3 posicao)
        {
            botaoDesceu = true;
            mousePosition = posicao;
        }

        /// <summary>Host side: one touch during the next frame.</summary>
        public static void FeedTouch(Vector2 posicao, TouchPhase fase)
        {
            toques.Add(new Touch { position = posicao, phase = fase });
            mousePosition = posicao;
        }

        internal static void Limpa()
        {
            botaoDesceu = false;
            toques.Clear();
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                foreach (GameObject o in Host.objects)
                    if (o.activeSelf && o.GetComponent<Camera>() is Camera c) return c;
                return null;
            }
        }

        /// <summary>Orthographic: the screen's height spans twice orthographicSize world units.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unidade = 2 * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unidade, c.y + (p.y - Screen.height / 2f) * unidade, c.z + p.z);
        }
    }
}
