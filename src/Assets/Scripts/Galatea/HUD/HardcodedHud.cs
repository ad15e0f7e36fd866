/*
 * Drives a mesh-based HUD piece by editing its vertex and UV arrays. In Start, the mesh's arrays
 * are copied and the burger and character widgets are built. Update pushes the inspector flag and
 * scales into the widgets and writes both arrays back to the mesh every frame. Each widget has
 * StateElementChange groups: setting its state snaps them to A or B, and setting its scale blends
 * them. isDirty limits the state snapping to the first frame and to frames after a toggle.
 */
using UnityEngine;
using HardcodedHudUtilities;

public class HardcodedHud : MonoBehaviour
{
	public HardcodedHudData data;
	private Mesh theMesh;
	private bool isDirty;
	private BurgerWidget burgerWidged;
	private CharacterWidget charWidget;
	private Vector3[] verts;
	private Vector2[] uvs;

	[SerializeField] public bool _specialPower;
	[SerializeField] public float _burgerScale;
	[SerializeField] public float _heroScale;

	private void Start()
	{
		// MeshFilter.mesh gives this object its own mesh instance, so edits do not reach other
		// objects.
		theMesh = GetComponent<MeshFilter>().mesh;
		renderer.sharedMaterial = data.mat;

		// Mesh.vertices and Mesh.uv return copies, so the edited arrays must be assigned back in
		// Update.
		verts = theMesh.vertices;
		uvs = theMesh.uv;

		burgerWidged = new BurgerWidget( verts, uvs );
		charWidget = new CharacterWidget( verts, uvs );
		// Marked dirty so the first Update applies the starting state.
		isDirty = true;
	}

	private void ToggleSpecialPower()
	{
		_specialPower = !_specialPower;
		isDirty = true;
	}

	private void Update()
	{
		if( isDirty )
		{
			burgerWidged.CurrentState = _specialPower ? BurgerWidget.BurgerWidgetState.StateSuperpower : BurgerWidget.BurgerWidgetState.StateBurger;
			charWidget.CurrentState = _specialPower ? CharacterWidget.HeroWidgetState.StateSuperhero : CharacterWidget.HeroWidgetState.StateHero;
			isDirty = false;
		}

		// The scales are pushed every frame, whether they changed or not.
		burgerWidged.CurrentBurgerScale = _burgerScale;
		charWidget.CurrentScale = _heroScale;

		theMesh.vertices = verts;
		theMesh.uv = uvs;
	}

	private class BurgerWidget
	{
		private StateElementChange burgerState;
		private StateElementChange burgerScale;
		private BurgerWidgetState _currentState;
		private float _currentBurgerScale;

		public BurgerWidget( Vector3[] verts, Vector2[] uvs )
		{
			burgerState = new StateElementChange();
			burgerScale = new StateElementChange();
		}

		public BurgerWidgetState CurrentState
		{
			set
			{
				_currentState = value;
				// The burger state snaps to A and the superpower state to B.
				burgerState.SetState( _currentState == BurgerWidgetState.StateBurger );
			}
		}

		public float CurrentBurgerScale
		{
			set
			{
				_currentBurgerScale = value;
				burgerScale.Lerp( _currentBurgerScale );
			}
		}

		public enum BurgerWidgetState
		{
			StateBurger,
			StateSuperpower
		}
	}

	private class CharacterWidget
	{
		private StateElementChange heroState;
		private StateElementChange heroScale;
		private HeroWidgetState _currentState;
		private float _currentScale;

		public CharacterWidget( Vector3[] verts, Vector2[] uvs )
		{
			heroState = new StateElementChange();
			heroScale = new StateElementChange();
		}

		public HeroWidgetState CurrentState
		{
			set
			{
				_currentState = value;
				// The hero state snaps to A and the superhero state to B.
				heroState.SetState( _currentState == HeroWidgetState.StateHero );
			}
		}

		public float CurrentScale
		{
			set
			{
				_currentScale = value;
				heroScale.Lerp( _currentScale );
			}
		}

		public enum HeroWidgetState
		{
			StateHero,
			StateSuperhero
		}
	}
}
