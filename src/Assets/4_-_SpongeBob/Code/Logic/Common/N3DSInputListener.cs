/*
 * Nests a touch struct in the N3DSInputListener singleton, exposing write-only position, phase,
 * tap count and finger id properties.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public partial class N3DSInputListener : MonoSingleton<N3DSInputListener>
{
    /// <summary>
    /// Sequential layout keeps member order fixed for native interop marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct N3DSTouch
    {
        public UnityEngine.Vector2 position
        {
            set
            {
            }
        }

        public TouchPhase phase
        {
            set
            {
            }
        }

        public int tapCount
        {
            set
            {
            }
        }

        public int fingerId
        {
            set
            {
            }
        }
    }
}
