/*
 * Element-change helpers for editing mesh arrays. Each vertex, UV or colour change targets one
 * slot of an array owned by the caller and can write its from value, its to value, or a blend of
 * the two. StateElementChange groups any number of them behind IChangeAble, so a whole group can
 * be snapped to A or B, or blended, in one call. Because the writes go into caller-owned arrays,
 * the caller must assign those arrays back to the mesh to show the result.
 */
using UnityEngine;
using System.Collections.Generic;

namespace HardcodedHudUtilities
{
	internal class VertexElementchange : IChangeAble
	{
		private int v3index;

		public VertexElementchange( Vector3 a, Vector3 b, int i, Vector3[] ar )
		{
			from = a;
			to = b;
			index = i;
			targetArray = ar;
		}

		public Vector3 from { private get; set; }
		public Vector3 to { private get; set; }
		/// <summary>
		/// index can only be set; it is kept in the private slot field.
		/// </summary>
		public int index { set { v3index = value; } }
		public Vector3[] targetArray { private get; set; }

		public void SetA()
		{
			targetArray[ v3index ] = from;
		}

		public void SetB()
		{
			targetArray[ v3index ] = to;
		}

		public void Lerp( float t )
		{
			// Vector3.Lerp clamps t to 0..1, so 0 writes from, 1 writes to, and 0.5 writes the
			// midpoint.
			targetArray[ v3index ] = Vector3.Lerp( from, to, t );
		}
	}

	internal class UvElementchange : IChangeAble
	{
		private int v3index;

		public UvElementchange( Vector2 a, Vector2 b, int i, Vector2[] ar )
		{
			from = a;
			to = b;
			index = i;
			targetArray = ar;
		}

		public Vector2 from { private get; set; }
		public Vector2 to { private get; set; }
		public int index { set { v3index = value; } }
		public Vector2[] targetArray { private get; set; }

		public void SetA()
		{
			targetArray[ v3index ] = from;
		}

		public void SetB()
		{
			targetArray[ v3index ] = to;
		}

		public void Lerp( float t )
		{
			targetArray[ v3index ] = Vector2.Lerp( from, to, t );
		}
	}

	internal class ColorElementchange : IChangeAble
	{
		private int cindex;

		public ColorElementchange( Color32 a, Color32 b, int i, Color32[] ar )
		{
			from = a;
			to = b;
			index = i;
			targetArray = ar;
		}

		public Color32 from { private get; set; }
		public Color32 to { private get; set; }
		public int index { set { cindex = value; } }
		public Color32[] targetArray { private get; set; }

		public void SetA()
		{
			targetArray[ cindex ] = from;
		}

		public void SetB()
		{
			targetArray[ cindex ] = to;
		}

		public void Lerp( float t )
		{
			// Color32.Lerp also clamps t, so a value above 1 writes the to colour.
			targetArray[ cindex ] = Color32.Lerp( from, to, t );
		}
	}

	internal class StateElementChange
	{
		public List<IChangeAble> changeArray;
		private bool stateA;

		public StateElementChange()
		{
			changeArray = new List<IChangeAble>();
		}

		public void SetState( bool isA )
		{
			stateA = isA;
			// Every element in the group gets the same choice of A or B.
			for( int i = 0; i < changeArray.Count; i++ )
			{
				if( stateA )
				{
					changeArray[ i ].SetA();
				}
				else
				{
					changeArray[ i ].SetB();
				}
			}
		}

		public void Lerp( float t )
		{
			for( int i = 0; i < changeArray.Count; i++ )
			{
				changeArray[ i ].Lerp( t );
			}
		}
	}
}
