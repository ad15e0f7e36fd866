/*
 * Works like HardcodedHud, for health and energy bars, and also edits the mesh's colour array.
 * Each frame the inspector values for health fill, health alpha and energy fill are blended into
 * their widgets. Then vertices, UVs and colours are all written back to the mesh. There is no
 * state snapping and no dirty flag here, only continuous values.
 */
using UnityEngine;
using HardcodedHudUtilities;

public class HardcodedUpperHud : MonoBehaviour
{
	public HardcodedHudData data;
	private Mesh theMesh;
	private bool isDirty;
	private HealthBarWidget healthBarWidget;
	private EnergyBarWidget energyBarWidget;
	private Vector3[] verts;
	private Vector2[] uvs;
	private Color32[] cols;

	[SerializeField] public float _healthbarvalue;
	[SerializeField] public float _healthbaralpha;
	[SerializeField] public float _energybarvalue;

	private void Start()
	{
		theMesh = GetComponent<MeshFilter>().mesh;
		renderer.sharedMaterial = data.mat;

		verts = theMesh.vertices;
		uvs = theMesh.uv;
		// Mesh.colors32 returns a copy, and an empty array when the mesh has no vertex colours.
		cols = theMesh.colors32;

		healthBarWidget = new HealthBarWidget( verts, uvs, cols );
		energyBarWidget = new EnergyBarWidget( verts, uvs, cols );
	}

	private void Update()
	{
		// Lerp clamps, so useful values are 0 to 1: 0.5 puts each element halfway between its from
		// and to.
		healthBarWidget.CurrentHealthBar = _healthbarvalue;
		healthBarWidget.CurrentHealthBarAlpha = _healthbaralpha;
		energyBarWidget.CurrentEnergyBar = _energybarvalue;

		theMesh.vertices = verts;
		theMesh.uv = uvs;
		theMesh.colors32 = cols;
	}

	private class HealthBarWidget
	{
		private StateElementChange heatlhBarChange;
		private StateElementChange healthBarAlpha;
		private float _currentHealthBar;
		private float _currentHealthBarAlpha;

		public HealthBarWidget( Vector3[] verts, Vector2[] uvs, Color32[] cols )
		{
			heatlhBarChange = new StateElementChange();
			healthBarAlpha = new StateElementChange();
		}

		public float CurrentHealthBar
		{
			set
			{
				_currentHealthBar = value;
				heatlhBarChange.Lerp( _currentHealthBar );
			}
		}

		public float CurrentHealthBarAlpha
		{
			set
			{
				_currentHealthBarAlpha = value;
				healthBarAlpha.Lerp( _currentHealthBarAlpha );
			}
		}
	}

	private class EnergyBarWidget
	{
		private StateElementChange energyBarChange;
		private float _currentEnergyBar;

		public EnergyBarWidget( Vector3[] verts, Vector2[] uvs, Color32[] cols )
		{
			energyBarChange = new StateElementChange();
		}

		public float CurrentEnergyBar
		{
			set
			{
				_currentEnergyBar = value;
				energyBarChange.Lerp( _currentEnergyBar );
			}
		}
	}
}
